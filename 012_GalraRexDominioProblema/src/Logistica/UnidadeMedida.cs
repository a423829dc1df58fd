/*
 * Unit of measure with code, name, abbreviation and decimal conversion factor; Produto creates one
 * by default.
 */
namespace GalraRex.DominioProblema.Logistica
{
	public class UnidadeMedida
	{
		public long Codigo { get; set; }

		public string Nome { get; set; }

		public string Sigla { get; set; }

		public decimal FatorConversao { get; set; }
	}
}
