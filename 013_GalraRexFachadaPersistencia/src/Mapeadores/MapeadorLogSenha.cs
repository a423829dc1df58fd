/*
 * Writes password-log entries as rows of log_senhas. GravarLog fills a new entry with the current
 * time, the given history text and screen name and, when a principal exists, the session
 * credential, then passes it to Salve. Salve builds one literal INSERT, runs it and reports
 * success as a boolean, and it puts in a fallback credential when the entry has no user.
 */
using System;
using System.Reflection;
using System.Text;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Autenticacao;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Seguranca.Autenticacao;
using JalteTia.Seguranca.Contexto;
using JalteTia.Seguranca.Interfaces;
using JalteTia.Utilitarios;

namespace GalraRex.FachadaPersistencia.Mapeadores
{
	/// <summary>
	/// Classe que representa o mapeador da <see cref="ILogSenha"/>.
	/// </summary>
	public class MapeadorLogSenha : MapeadorAbstrato, IMapeadorLogSenha
	{
		protected override void iniciar()
		{
		
		}

		/// <summary>
		/// Função que registra a operação de log
		/// </summary>
		/// <param name="log">uma instancia do objeto a registrar</param>
		/// <returns></returns>
		public bool Salve(ILogSenha log)
		{
			
			// The fallback is written onto the caller's object. Without it, reading
			// log.Usuario.Codigo below would throw on a null user.
			if(log.Usuario == null)
			{
				UtilitarioLogger.EscrevaLogDebug("Usuario do log está nulo", MethodBase.GetCurrentMethod().DeclaringType);
				log.Usuario = new Credencial() { Codigo = 1, Login = "DESENVOLVEDOR" };
			}

			StringBuilder sb = new StringBuilder();

			// The column names and the values appended after VALUES must stay in the same order.
			// Every value except the last is followed by a comma.
			sb.Append(" INSERT INTO log_senhas ( ");

			sb.Append(" data, ");
			sb.Append(" hora, ");
			sb.Append(" codigo_usuario, ");
			sb.Append(" nome_usuario, ");
			sb.Append(" historico, ");
			sb.Append(" tela, ");
			sb.Append(" observacoes, ");
			sb.Append(" outros) ");

			sb.Append(" VALUES ( ");
			sb.Append(string.Format("{0},", UtilitarioConstrucaoConsulta.FormatarComoData(log.DataHora)));
			sb.Append(string.Format("{0},", UtilitarioConstrucaoConsulta.FormatarComoHora(log.DataHora)));
			sb.Append(string.Format("{0},", log.Usuario.Codigo));
			sb.Append(string.Format("{0},", UtilitarioConstrucaoConsulta.Formatar(log.Usuario.Login)));
			sb.Append(string.Format("{0},", UtilitarioConstrucaoConsulta.Formatar(log.Historico)));
			sb.Append(string.Format("{0},", UtilitarioConstrucaoConsulta.Formatar(log.NomeTela)));
			sb.Append(string.Format("{0},", UtilitarioConstrucaoConsulta.Formatar(log.Observacoes)));
			sb.Append(string.Format("{0}", UtilitarioConstrucaoConsulta.Formatar(log.Outros)));
			sb.Append(" )");

			try
			{
				UtilitarioLogger.EscrevaLogDebug("Usuario do log está nulo", MethodBase.GetCurrentMethod().DeclaringType);
				// Returns true only when at least one row is affected. Any exception is swallowed
				// and turned into false, so the caller gets no error detail.
				int resultado = ObtenhaComando(sb.ToString()).Execute(true);
				return resultado > 0;
			}
			catch 
			{
				return false;
			}
		}

		/// <summary>
		/// Grava um log
		/// </summary>
		/// <param name="historico"></param>
		public void GravarLog(string historico, string nomeconceito)
		{
			var log = CriadorConceitosLog.CrieLogSenha();
			UtilitarioLogger.EscrevaLogDebug("Criando log de senha", MethodBase.GetCurrentMethod().DeclaringType);
			log.DataHora = DateTime.Now;
			log.Historico = historico;
			log.NomeTela = nomeconceito;
			log.Outros = "NF";

			// Without a principal, Usuario stays as the factory created it, and Salve applies its
			// fallback if it is null. The session item is cast directly, so a value that is not a
			// Credencial throws InvalidCastException.
			if (ContextoPrincipal.Principal == null)
				UtilitarioLogger.EscrevaLogDebug("Contexto Principal está vazio", MethodBase.GetCurrentMethod().DeclaringType);
			else
				log.Usuario = (Credencial)ContextoPrincipal.Principal.Sessao.ObtenhaItem("Credencial");

			Salve(log);
		}
	}
}
