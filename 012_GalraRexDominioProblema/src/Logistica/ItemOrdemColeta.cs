/*
 * One line of a collection order: reference, unit value, boxes, pairs and a stored Total that is
 * not derived from the other fields here.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using System;

namespace GalraRex.DominioProblema.Logistica
{
	[Serializable]
	public class ItemOrdemColeta : IItemOrdemColeta
	{
		public string Referencia { get; set; }

		public decimal ValorUnitario { get; set; }

		public decimal QuantidadeCaixas { get; set; }

		public decimal QuantidadePares { get; set; }

		public decimal Total { get; set; }
	}
}
