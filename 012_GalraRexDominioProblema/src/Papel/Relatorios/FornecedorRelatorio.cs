/*
 * Supplier block of a report, with contact details and a list of references. Pair, box and value
 * totals are summed from Referencias each time they are read.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.Relatorios;
using System;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Papel.Relatorios
{
	[Serializable]
	public class FornecedorRelatorio : IFornecedorRelatorio
	{
		public long Codigo { get; set; }

		public string NomeFantasia { get; set; }

		public string RazaoSocial { get; set; }

		public string Fone { get; set; }

		public string EmailFornecedor { get; set; }

		/// <summary>
		/// Null until assigned, since nothing sets a default; reading any total before that throws
		/// NullReferenceException.
		/// </summary>
		public List<IReferenciaRelatorio> Referencias { get; set; }

		public decimal QuantidadeTotal
		{
			get { return CalcularQuantidadeTotal(); }
		}

		public decimal TotalCaixas
		{
			get { return CalcularTotalCaixas(); }
		}

		public decimal ValorTotal
		{
			get { return CalcularValorTotal(); }
		}

		/// <summary>
		/// QuantidadeTotal counts pairs: references with 12 and 24 pairs give 36.
		/// </summary>
		private decimal CalcularQuantidadeTotal()
		{
			decimal retorno = 0;
			foreach (IReferenciaRelatorio referencia in Referencias)
			{
				retorno += referencia.Pares;
			}
			return retorno;
		}

		/// <summary>
		/// References with 1 and 2 boxes give 3; an empty list gives 0.
		/// </summary>
		private decimal CalcularTotalCaixas()
		{
			decimal retorno = 0;
			foreach (IReferenciaRelatorio referencia in Referencias)
			{
				retorno += referencia.Caixas;
			}
			return retorno;
		}

		/// <summary>
		/// Sums each reference's stored Total, so the values are not recomputed here from
		/// quantities.
		/// </summary>
		private decimal CalcularValorTotal()
		{
			decimal retorno = 0;
			foreach (IReferenciaRelatorio referencia in Referencias)
			{
				retorno += referencia.Total;
			}
			return retorno;
		}
	}
}
