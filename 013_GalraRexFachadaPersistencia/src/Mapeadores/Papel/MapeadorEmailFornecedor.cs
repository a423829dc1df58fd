/*
 * Ties email addresses to suppliers through tb_email_fornecedor, in the same pattern as the client
 * mapper. Insira first stores the tb_email row, which gives the email its code, and only then
 * writes the supplier link with that code. Elimine reverses the order, removing the link before
 * the base class deletes the email row. ObtenhaTodosPorFornecedor joins both tables and maps rows
 * with ObtenhaBmoEmail.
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
	[InterfaceReferencia(typeof(IMapeadorEmailFornecedor))]
	public class MapeadorEmailFornecedor : MapeadorEmail, IMapeadorEmailFornecedor
	{
		/// <summary>
		/// Insere um Email de um Fornecedor
		/// </summary>
		/// <param name="emailFornecedor"></param>
		/// <param name="codigoFornecedor"></param>
		/// <returns></returns>
		public GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.IEmail Insira(GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.IEmail emailFornecedor, long codigoFornecedor)
		{
			// The base Insira sets emailFornecedor.Codigo, which the link insert on the next line
			// depends on.
			Insira(emailFornecedor);
			InsiraRelacionamentoEmailFornecedor(emailFornecedor.Codigo, codigoFornecedor);

			return emailFornecedor;
		}

		private void InsiraRelacionamentoEmailFornecedor(long codigoEmail, long codigoFornecedor)
		{
			string consulta = "INSERT INTO tb_email_fornecedor (fk_email,fk_fornecedor) VALUES (" + codigoEmail.ToString() + "," + codigoFornecedor.ToString() + ")";

			ObtenhaComando(consulta).Execute();

			CriadorFachadas.CrieFachadaReplicacao().RegistreReplicacaoCadastro(consulta);
		}




		/// <summary>
		/// Exclui um Email de um Fornecedor
		/// </summary>
		/// <param name="codigo"></param>
		public override void Elimine(long codigo)
		{
			StringBuilder sb = new StringBuilder();

			// The supplier link is deleted and replicated before base.Elimine removes the tb_email
			// row it points to.
			sb.Append("DELETE FROM tb_email_fornecedor WHERE fk_email = " + codigo.ToString());

			ObtenhaComando(sb.ToString()).Execute();

			CriadorFachadas.CrieFachadaReplicacao().RegistreReplicacaoCadastro(sb.ToString());

			base.Elimine(codigo);
		}

		/// <summary>
		/// Obtém todos os Email de um Fornecedor
		/// </summary>
		/// <param name="codigoFornecedor">código do Fornecedor</param>
		/// <returns></returns>
		public IList<GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.IEmail> ObtenhaTodosPorFornecedor(long codigoFornecedor, ETipoEmail tipoEmail)
		{
			var sql = new StringBuilder();

			sql.Append("SELECT e.* FROM tb_email_fornecedor ");
			sql.Append("INNER JOIN tb_email e ON e.pk_email = tb_email_fornecedor.fk_email ");
			sql.Append("WHERE fk_fornecedor = " + codigoFornecedor.ToString());

			// With a non-null type, the list is narrowed to that type and to addresses with
			// recebe_documentos set. A null enumerator returns every address linked to the
			// supplier.
			if (!UtilitarioGeral.EnumeradorEhNulo(tipoEmail))
			{
				sql.Append(" AND ");
				sql.Append(" tipo_email = " + tipoEmail.Id?.ToString());
				sql.Append(" AND ");
				sql.Append(" recebe_documentos = '1'");
			}

			// The cursor is not in a using block. The try/finally below closes it after the loop
			// or on an exception.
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
				if (cursor != null) cursor.Dispose();
			}

			return lista;
		}
	}
}
