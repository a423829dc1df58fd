/*
 * Reads document types from tipo_documento. The constructor points the CRUD base at the table and
 * its key column, while Criar and Editar refuse every change by returning an unsuccessful Retorno.
 * Both lookups extend the SELECT from ConsultaBase: one looks up a single code and falls back to a
 * default object for code zero, the other returns the filtered list in
 * ObtenhaTipoDocumentoCarteira.
 */
using GalraRex.DominioProblema.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores
{
	public class MapeadorTipoDocumento : MapeadorCRUD<TipoDocumento>, IMapeadorTipoDocumento
	{
		public MapeadorTipoDocumento()
		{
			this.Tabela = "tipo_documento";
			this.CampoIdentificador = "codigo";
		}

		public override Retorno Criar(TipoDocumento objeto)
		{
			// Nothing is written; the caller always receives a failed Retorno with an empty
			// message.
			return new Retorno(false, "");
		}

		public override Retorno Editar(TipoDocumento objeto)
		{
			return new Retorno(false, "");
		}

		/// <summary>
		/// Only Codigo and Descricao are filled here; the tipo column is not read.
		/// </summary>
		protected override TipoDocumento PreencherDominioProblema(ICursor cursor)
		{
			var tipoDocumento = new TipoDocumento();

			tipoDocumento.Codigo = cursor.ObtenhaLongo("codigo");
			tipoDocumento.Descricao = cursor.ObtenhaString("descricao");

			return tipoDocumento;
		}

		public ITipoDocumento ObtenhaTipoDocumento(long codigo)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(ConsultaBase());

			sb.Append($" WHERE codigo = {codigo} ");

            ITipoDocumento item;

            using (ICursor dr = ObtenhaComando(sb.ToString()).ObtenhaCursor(500))
            {
                // A found row always wins. With no row, code 0 yields the factory default and any
                // other code yields null. Example: codigo 0 with no match returns
                // CrieTipoDocumentoPadrao(), while codigo 7 with no match returns null.
                item = codigo == 0 ? CriadorConceitosFormaPagamento.CrieTipoDocumentoPadrao() : null;

                if (dr.Proximo())
                {
                    item = CriadorConceitosFormaPagamento.CrieTipoDocumento();
                    item.Codigo = dr.ObtenhaInteiro("codigo");
                    item.Descricao = dr.ObtenhaString("descricao");
                    return item;
                }
            }

            return item;
		}

		public List<ITipoDocumento> ObtenhaTipoDocumentoCarteira()
		{
			List<ITipoDocumento> documentos = new List<ITipoDocumento>();

			StringBuilder sb = new StringBuilder();

			sb.Append(ConsultaBase());

			// A row must meet all three conditions. Results are sorted by ascending codigo, and
			// this loop also fills Tipo.
			sb.Append(" WHERE atualizacarteira = 1 AND documento_venda = 1 AND tipo IN (0,5) ORDER BY codigo ASC");

			using (ICursor cursor = ObtenhaComando(sb.ToString()).ObtenhaCursor())
			{
				while (cursor.Proximo())
				{
					ITipoDocumento tipo = new TipoDocumento();
					tipo.Codigo = cursor.ObtenhaInteiro("codigo");
					tipo.Descricao = cursor.ObtenhaString("descricao");
					tipo.Tipo = cursor.ObtenhaInteiro("tipo");
					documentos.Add(tipo);
				}
			}



			return documentos;
		}

		private string ConsultaBase()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(" SELECT codigo, descricao,tipo ");
			sb.Append(" FROM tipo_documento ");

			return sb.ToString();
		}

	}
}
