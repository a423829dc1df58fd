/*
 * Reads payment conditions from condicao_pagamento, limited to rows with forma_prazo = 1 that
 * belong to the logged company. ObtenhaFormasPagamento picks one of the Monta queries from the
 * search text and filter, while ObtenhaFormaPagamento looks up a single code. Both map each row
 * through ObtenhaFormaPagamentoDaPosicaoAtual, which also calls the document type and bank mappers
 * for every row.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Tesouraria;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tesouraria;
using GalraRex.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Seguranca.Contexto;
using System.Collections.Generic;
using System.Text;
using IEmpresa = DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa;

namespace GalraRex.FachadaPersistencia.Mapeadores.Tesouraria
{
	/// <summary>
	/// Classe que representa o mapeador de forma de pagamento
	/// </summary>
	public class MapeadorFormaPagamento : MapeadorAbstrato, IMapeadorFormaPagamento
	{
		protected override void iniciar()
		{
		
		}

		/// <summary>
		/// Função que obtém as formas de pagamento
		/// </summary>
		/// <param name="filtro">um filtro para a pesquisa</param>
		/// <returns></returns>
		public IList<IFormaPagamento> ObtenhaFormasPagamento(string valor, EFiltrosPesquisa filtro)
		{
			string consulta = null;

			// valor must not be null, because Trim is called on it. Blank or whitespace text lists
			// everything, and any filter other than Descricao also falls back to listing
			// everything.
			if (string.IsNullOrEmpty(valor.Trim()))
			{
				consulta = MontaConsultaTodos();
			}
			else if (filtro.Equals(EFiltrosPesquisa.Descricao))
			{
				consulta = MontaConsultaPorDescricao(valor);
			}
			else
			{
				consulta = MontaConsultaTodos();
			}

			ICursor cursor = ObtenhaComando(consulta).ObtenhaCursor(500);

			IList<IFormaPagamento> lista = new List<IFormaPagamento>();
			IFormaPagamento formaPagamento = null;

			try
			{
				while (cursor.Proximo())
				{
					formaPagamento = ObtenhaFormaPagamentoDaPosicaoAtual(cursor);

					lista.Add(formaPagamento);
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
		/// Obtém a forma de pagamento pelo código
		/// </summary>
		/// <param name="codigo"></param>
		/// <returns></returns>
		public IFormaPagamento ObtenhaFormaPagamento(long codigo)
		{
			string consulta = MontaConsultaPorCodigo(codigo);
			ICursor cursor = ObtenhaComando(consulta).ObtenhaCursor(500);
			IFormaPagamento formaPagamento = null;

			try
			{
				// Only the first row is mapped. Null is returned when the code is not found for
				// the logged company.
				if (cursor.Proximo())
				{
					formaPagamento = ObtenhaFormaPagamentoDaPosicaoAtual(cursor);
					return formaPagamento;
				}
			}
			finally
			{
				if (cursor != null) cursor.Dispose();
			}

			return formaPagamento;
		}

		/// <summary>
		/// Faz o preenchimento do objeto com os dados da posição atual do registro da query
		/// </summary>
		/// <param name="cursor"></param>
		/// <returns></returns>
		private IFormaPagamento ObtenhaFormaPagamentoDaPosicaoAtual(ICursor cursor)
		{
			IFormaPagamento formaPagamento = CriadorConceitosFormaPagamento.CrieFormaPagamento();
			formaPagamento.Codigo = cursor.ObtenhaLongo("codigo");
			formaPagamento.Descricao = cursor.ObtenhaString("descricao");
			// forma_pagamento holds a document type code. Through ObtenhaTipoDocumento, code 0
			// with no matching row gives the default type, and any other unknown code gives null.
			formaPagamento.TipoDocumento = MapeadorTipoDocumento().ObtenhaTipoDocumento(cursor.ObtenhaLongo("forma_pagamento"));
			formaPagamento.Rede = MapeadorBanco().ObtenhaBanco(cursor.ObtenhaLongo("rede"));
			formaPagamento.PrazosParcelas = ObtenhaPrazosParcelasDaPosicaoAtual(cursor);

			return formaPagamento;
		}

		/// <summary>
		/// Faz o preenchimoneto do prazo com os dados da posição atual do registro da query
		/// </summary>
		/// <param name="cursor"></param>
		/// <returns></returns>
		private IList<long> ObtenhaPrazosParcelasDaPosicaoAtual(ICursor cursor)
		{
			IList<long> prazos = new List<long>();

			// The twelve columns parcela_1 to parcela_12 are read in order. The first is always
			// kept, even when it is 0; later ones are kept only when positive. Example: values 0,
			// 30, 0, 60 with the rest 0 give [0, 30, 60].
			for (int cont = 1; cont <= 12; cont++)
			{
				string nomeDaParcelaCorrente = string.Format("{0}{1}", "parcela_", cont);
				long parcelaAtual = cursor.ObtenhaLongo(nomeDaParcelaCorrente);

				if (cont == 1 || parcelaAtual > 0)
					prazos.Add(parcelaAtual);
			}

			return prazos;
		}

		/// <summary>
		/// A mapper is requested from the factory on every call, which means once per mapped row.
		/// </summary>
		private IMapeadorBanco MapeadorBanco()
		{
			return CriadorMapeadoresFormaPagamento.CrieMapeadorBanco();
		}

		private IMapeadorTipoDocumento MapeadorTipoDocumento()
		{
			return CriadorMapeadoresFormaPagamento.CrieMapeadorTipoDocumento();
		}

		private string ConsultaBase()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(" SELECT codigo, descricao, forma_pagamento, rede, ");
			sb.Append(" parcela_1, parcela_2, parcela_3, parcela_4, ");
			sb.Append(" parcela_5, parcela_6, parcela_7, parcela_8, ");
			sb.Append(" parcela_9, parcela_10, parcela_11, parcela_12 ");
			sb.Append(" FROM condicao_pagamento ");
			sb.Append(" WHERE forma_prazo = 1 ");
			// Requires a session holding EmpresaLogada, whose code is written as a literal.
			// Because this base query already contains WHERE, the Monta methods append their
			// conditions starting with AND.
			sb.Append($" AND  CAST (empresa AS bigint) = {ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo} ");

			return sb.ToString();
		}

		private string MontaConsultaPorCodigo(long codigo)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(string.Format(" AND codigo = {0}", codigo));

			sb.Append(" ORDER BY codigo ");

			return ConsultaBase() + sb?.ToString();
		}

		private string MontaConsultaPorDescricao(string valor)
		{
			StringBuilder sb = new StringBuilder();

			// Case-insensitive substring match: the text is upper-cased, has its quotes doubled
			// and is wrapped in percent signs, then compared with UPPER(descricao). Example: o'ri
			// becomes LIKE '%O''RI%'.
			sb.Append(string.Format(" AND UPPER(descricao) LIKE '%{0}%' ", valor.ToUpper().Replace("'", "''")));

			sb.Append(" ORDER BY descricao ");

			return ConsultaBase() + sb?.ToString();
		}

		private string MontaConsultaTodos()
		{
			string orderBy = " ORDER BY descricao ";

			return ConsultaBase() + orderBy;
		}
	}
}
