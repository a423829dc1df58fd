/*
 * Ties email addresses to clients through tb_email_cliente, building on the tb_email handling from
 * MapeadorEmail. Inserting writes the email row first, which assigns its code, and then links that
 * code to the client. Deleting removes the link before the email row. The query joins the link
 * table with tb_email and maps each row with ObtenhaBmoEmail.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using JalteTia.Anotadores.Criacao;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios;
using System.Collections.Generic;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Papel
{
	[InterfaceReferencia(typeof(IMapeadorEmailCliente))]
	public class MapeadorEmailCliente : MapeadorEmail, IMapeadorEmailCliente
	{
		/// <summary>
		/// Insere um Email de um Cliente
		/// </summary>
		/// <param name="emailCliente"></param>
		/// <param name="codigoCliente"></param>
		/// <returns></returns>
		public GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.IEmail Insira(GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.IEmail emailCliente, long codigoCliente)
		{
			// This call must come before the link insert, because the base Insira is what sets
			// emailCliente.Codigo.
			Insira(emailCliente);
			InsiraRelacionamentoEmailCliente(emailCliente.Codigo, codigoCliente);

			return emailCliente;
		}

		private void InsiraRelacionamentoEmailCliente(long codigoEmail, long codigoCliente)
		{
			string consulta = "INSERT INTO tb_email_cliente (fk_email,fk_cliente) VALUES (" + codigoEmail.ToString() + "," + codigoCliente.ToString() + ")";

			ObtenhaComando(consulta).Execute();

			CriadorFachadas.CrieFachadaReplicacao().RegistreReplicacaoCadastro(consulta);
		}




		/// <summary>
		/// Exclui um Email de um Cliente
		/// </summary>
		/// <param name="codigo"></param>
		public override void Elimine(long codigo)
		{
			StringBuilder sb = new StringBuilder();

			// The link row is removed and replicated first. Then the base class removes the
			// tb_email row with the same code.
			sb.Append("DELETE FROM tb_email_cliente WHERE fk_email = " + codigo.ToString());

			ObtenhaComando(sb.ToString()).Execute();

			CriadorFachadas.CrieFachadaReplicacao().RegistreReplicacaoCadastro(sb.ToString());

			base.Elimine(codigo);
		}

		/// <summary>
		/// Obtém todos os Email de um Cliente
		/// </summary>
		/// <param name="codigoCliente">código do Cliente</param>
		/// <returns></returns>
		public IList<GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.IEmail> ObtenhaTodosPorCliente(long codigoCliente, ETipoEmail tipoEmail)
		{
			var sql = new StringBuilder();

			sql.Append("SELECT e.* FROM tb_email_cliente ");
			sql.Append("INNER JOIN tb_email e ON e.pk_email = tb_email_cliente.fk_email ");
			sql.Append("WHERE fk_cliente = " + codigoCliente.ToString());

			// With a non-null type, only addresses of that type that also receive documents are
			// returned. With a null enumerator, every address of the client is returned.
			if (!UtilitarioGeral.EnumeradorEhNulo(tipoEmail))
			{
				sql.Append(" AND ");
				sql.Append(" tipo_email = " + tipoEmail.Id?.ToString());
				sql.Append(" AND ");
				sql.Append(" recebe_documentos = '1'");
			}

			ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();

			var lista = new List<GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.IEmail>();

			try
			{
				while (cursor.Proximo())
				{
					lista.Add(ObtenhaBmoEmail(cursor));
				}
			}
			finally
			{
				// The finally block disposes the cursor even when mapping a row throws.
				if (cursor != null) cursor.Dispose();
			}

			return lista;
		}
	}
}
