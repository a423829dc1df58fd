/*
 * Groups collection orders under one collection number. Its totals are summed from every item of
 * every order at construction and stored as plain properties.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Logistica
{
	public class GrupoOrdemColeta : IGrupoOrdemColeta
	{
		public GrupoOrdemColeta()
		{
			ListaOrdensColeta = new List<IOrdemColeta>();
		}

		/// <summary>
		/// Keeps the passed list itself rather than a copy. A null list, or an order whose Itens is
		/// null, makes this constructor throw.
		/// </summary>
		public GrupoOrdemColeta(List<IOrdemColeta> listaMarcasComMesmaOrdem)
		{
			this.ListaOrdensColeta = listaMarcasComMesmaOrdem;
			foreach (var ordemColeta in ListaOrdensColeta)
			{
				foreach (var item in ordemColeta.Itens)
				{
					// Totals are computed only here, so orders added later do not change them;
					// items with 2 and 3 boxes give TotalCaixas 5.
					TotalCaixas += item.QuantidadeCaixas;
					TotalPares += item.QuantidadePares;
					TotalDaColeta += item.Total;
				}
			}
		}

		public long NumeroColeta { get; set; }

		public List<IOrdemColeta> ListaOrdensColeta { get; set; }

		public decimal TotalCaixas { get; set; }

		public decimal TotalPares { get; set; }

		public decimal TotalDaColeta { get; set; }
	}
}
