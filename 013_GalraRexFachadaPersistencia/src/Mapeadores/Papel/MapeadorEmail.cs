/*
 * Shared base for email mappers that keep addresses in tb_email. Insira assigns a new code from
 * ObtenhaUltimoCodigo and the logged company, Atualize and Elimine change rows by that code, and
 * ObtenhaBmoEmail turns a cursor row into an email object for the subclasses' queries. Each write
 * runs its SQL text first and then hands the same text to the replication facade.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Seguranca.Contexto;
using JalteTia.Utilitarios;
using System;
using System.Text;
using JalteTia.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Papel
{
	public abstract class MapeadorEmail : MapeadorAbstrato, IMapeadorEmail
	{
		protected override void iniciar()
		{
		
		}

		public GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.IEmail Insira(GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.IEmail email)
		{
			StringBuilder sb = new StringBuilder();

			// Requires a session holding EmpresaLogada. The code is the last suffix plus the
			// company code times 1e9 plus 1, computed as a double and cast to long. Example:
			// suffix 42 and company 2 give 42 + 2000000000 + 1 = 2000000043.
			email.Codigo = (long)(ObtenhaUltimoCodigo() + (ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo * 1e9)) + 1;

			sb.Append("INSERT INTO tb_email");
			sb.Append("(pk_email,email,tipo_email,descricao,recebe_documentos) ");
			sb.Append("VALUES (");

			sb.Append(email.Codigo + ",");
			// Single quotes are doubled so the text stays inside its SQL literal. A null address
			// leaves an empty literal.
			sb.Append("'" + email.EnderecoDeEmail?.Replace("'", "''") + "',");
			sb.Append(email.TipoEmail.Id?.ToString() + ",");
			sb.Append("'" + email.DescricaoEmail?.Replace("'", "''") + "',");
			sb.Append("'" + (email.RecebeDocumentos ? 1 : 0) + "')");

			ObtenhaComando(sb.ToString()).Execute();

			// Replication is registered only after Execute returns, so a failed insert records
			// nothing to replicate.
			CriadorFachadas
				.CrieFachadaReplicacao()
				.RegistreReplicacaoCadastro(sb.ToString());

			return email;
		}

		protected long ObtenhaUltimoCodigo()
		{
			// The maximum is taken over every row of tb_email, with no company filter. The
			// substring from position 3 with length 10 drops the first two characters of the code
			// text: 2000000042 becomes 00000042, which is read as 42.
			string consulta = "SELECT max(cast(substring(cast(pk_email as varchar),3,10) as bigint)) AS Codigo FROM tb_email";

			using (ICursor cursor = ObtenhaComando(consulta).ObtenhaCursor())
			{
				try
				{
					// Returns 1 when there is no row or reading the value throws. Errors from
					// building the command or opening the cursor are not caught here.
					if (cursor.Proximo())
						return cursor.ObtenhaLongo("Codigo");
				}
				catch (Exception) //Se ocorrer algum erro então é primeiro cadastro de Item de Email 
				{
					return 1;
				}
			}
			return 1;
		}

		public void Atualize(GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.IEmail email)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("UPDATE tb_email SET ");
			sb.Append("email = '" + email.EnderecoDeEmail?.Replace("'", "''") + "', ");
			sb.Append("tipo_email = " + email.TipoEmail.Id?.ToString() + ", ");
			sb.Append("descricao = '" + email.DescricaoEmail?.Replace("'", "''") + "', ");
			sb.Append("recebe_documentos = '" + (email.RecebeDocumentos ? 1 : 0) + "' ");
			sb.Append("WHERE pk_email = " + email.Codigo.ToString());

			ObtenhaComando(sb.ToString()).Execute();

			CriadorFachadas.CrieFachadaReplicacao().RegistreReplicacaoCadastro(sb.ToString());
		}

		public virtual void Elimine(long codigo)
		{
			string consulta = "DELETE FROM tb_email WHERE pk_email = " + codigo.ToString();

			ObtenhaComando(consulta).Execute();

			CriadorFachadas.CrieFachadaReplicacao().RegistreReplicacaoCadastro(consulta);
		}

		protected GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.IEmail ObtenhaBmoEmail(ICursor dr)
		{
			var email = CriadorConceitosPessoa.CrieEmail();

			email.Codigo = dr.ObtenhaLongo("pk_email");
			email.DescricaoEmail = dr.ObtenhaString("descricao");
			email.EnderecoDeEmail = dr.ObtenhaString("email");
			// recebe_documentos maps to true only when it reads as exactly 1.
			email.RecebeDocumentos = dr.ObtenhaInteiro("recebe_documentos") == 1;

			email.TipoEmail = EnumeradorAbstrato<ETipoEmail>.ObtenhaItem(dr.ObtenhaValor("tipo_email"));

			return email;
		}
	}
}
