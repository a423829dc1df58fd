/*
 * Reads box records (codigo, descricao, unidades) from cadastro_caixas into ICaixa objects made by
 * CriadorConceitosProduto. Both lookups share the column list in ConsultaBase: one returns every
 * row, the other filters by code.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tesouraria;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using System.Collections.Generic;
using System.Text;

namespace GalraRex.FachadaPersistencia.Mapeadores.Tesouraria
{
	/// <summary>
	/// Classe que representa o mapeador de caixa
	/// </summary>
	public class MapeadorCaixa : MapeadorAbstrato, IMapeadorCaixa
	{
		protected override void iniciar()
		{
		
		}

		private string ConsultaBase()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(" SELECT codigo, descricao, unidades ");
			sb.Append(" FROM cadastro_caixas ");

			return sb.ToString();
		}

		/// <summary>
		/// Função que obtém todos as caixas
		/// </summary>
		/// <returns></returns>
		public IList<ICaixa> ObtenhaTodasAsCaixas()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(ConsultaBase());

			// No WHERE or ORDER BY is added, so every row comes back in the database's order. An
			// empty table yields an empty list, not null.
			ICursor cursor = ObtenhaComando(sb.ToString()).ObtenhaCursor(500);

			IList<ICaixa> lista = new List<ICaixa>();
			ICaixa caixa = null;

			try
			{
				while (cursor.Proximo())
				{
					caixa = CriadorConceitosProduto.CrieCaixa();
					caixa.Codigo = cursor.ObtenhaInteiro("codigo");
					caixa.Descricao = cursor.ObtenhaString("descricao");
					// Unidades is read as a decimal, so fractional unit counts are kept.
					caixa.Unidades = cursor.ObtenhaDecimal("unidades");

					lista.Add(caixa);
				}
			}
			finally
			{
				if (cursor != null)
				{
					cursor.Dispose();
				}
			}

			return lista;
		}

		/// <summary>
		/// Função que obtém uma caixa
		/// </summary>
		/// <param name="codigo"></param>
		/// <returns></returns>
		public ICaixa ObtenhaCaixa(long codigo)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(ConsultaBase());

			sb.Append(string.Format(" WHERE codigo = {0} ", codigo));


			ICursor cursor = ObtenhaComando(sb.ToString()).ObtenhaCursor(500);

			ICaixa tipoPesagem = null;

			try
			{
				// Null is returned when no row matches. The return inside the try still runs the
				// finally block, so the cursor is disposed on both paths.
				if (cursor.Proximo())
				{
					tipoPesagem = CriadorConceitosProduto.CrieCaixa();
					tipoPesagem.Codigo = cursor.ObtenhaInteiro("codigo");
					tipoPesagem.Descricao = cursor.ObtenhaString("descricao");
					tipoPesagem.Unidades = cursor.ObtenhaDecimal("unidades");

					return tipoPesagem;
				}
			}
			finally
			{
				if (cursor != null) cursor.Dispose();
			}

			return tipoPesagem;
		}

	}
}
