/*
 * One size entry under a colour, pairing its description and size label with a stock quantity and
 * a movement quantity, both held as decimals.
 */
namespace GalraRex.DominioProblema.Logistica
{
	public class CaracteristicaTamanho
	{
		public long Codigo { get; set; }

		public long CodigoCaracterisitaTamanho { get; set; }

		public string Descricao { get; set; }

		public string Tamanho { get; set; }

		public decimal QuantidadeEstoque { get; set; }

		public decimal QuantidadeMovimento { get; set; }
	}
}
