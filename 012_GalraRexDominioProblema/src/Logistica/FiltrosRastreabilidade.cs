/*
 * Filter values for a traceability search: traceability text, product group and product codes as
 * strings, and a differences-only flag.
 */
namespace GalraRex.DominioProblema.Logistica
{
	public class FiltrosRastreabilidade
	{
		public string Rastreabilidade { get; set; }

		public string CodigoGrupoProduto { get; set; }

		public string CodigoProduto { get; set; }

		public bool ApenasComDiferenca { get; set; }
	}
}
