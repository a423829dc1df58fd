/*
 * Report header for one collection that lists per-supplier summaries. TotalPedidos, TotalCaixas,
 * TotalPares and TotalCompra are recomputed on every read by summing the matching field over
 * ResumosFornecedor. Changes to the list are therefore reflected at once, and nothing is cached.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.Relatorios;
using System;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Papel.Relatorios
{
	[Serializable]
	public class ColetaResumoFornecedor : IColetaResumoFornecedor
	{
		private long _totalPedidos;

		public long NumeroColeta { get; set; }

		public List<IResumoFornecedor> ResumosFornecedor { get; set; }

		public long TotalPedidos
		{
			get { return CalculaTotalPedidos(); }
			set { _totalPedidos = value; }
		}

		public decimal TotalCaixas
		{
			get { return CalcularTotalCaixas(); }
		}

		public decimal TotalPares
		{
			get { return CalcularTotalPares(); }
		}

		public decimal TotalCompra
		{
			get { return CalcularTotalCompra(); }
		}

		/// <summary>
		/// Starts the list empty so every total reads 0; if ResumosFornecedor is later set to null,
		/// reading any total throws.
		/// </summary>
		public ColetaResumoFornecedor()
		{
			ResumosFornecedor = new List<IResumoFornecedor>();
		}

		/// <summary>
		/// Summaries with 3 and 4 orders give 7, and an empty list gives 0.
		/// </summary>
		private long CalculaTotalPedidos()
		{
			long retorno = 0;
			foreach (IResumoFornecedor resumo in ResumosFornecedor)
			{
				retorno += resumo.QuantidadePedidos;
			}
			return retorno;
		}

		private decimal CalcularTotalCaixas()
		{
			decimal retorno = 0;
			foreach (IResumoFornecedor resumo in ResumosFornecedor)
			{
				retorno += resumo.QuantidadeCaixas;
			}
			return retorno;
		}

		private decimal CalcularTotalPares()
		{
			decimal retorno = 0;
			foreach (IResumoFornecedor resumo in ResumosFornecedor)
			{
				retorno += resumo.QuantidadePares;
			}
			return retorno;
		}

		/// <summary>
		/// Summaries with purchases of 100.50 and 20 give 120.50.
		/// </summary>
		private decimal CalcularTotalCompra()
		{
			decimal retorno = 0;
			foreach (IResumoFornecedor resumo in ResumosFornecedor)
			{
				retorno += resumo.TotalCompra;
			}
			return retorno;
		}
	}
}
