/*
 * Flat record of a product's characteristics that other code fills in. Product, supplier,
 * manufacturer and box each appear as a code paired with a display name. Colours nest under the
 * product and sizes nest under each colour, beside an inactive flag.
 */
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Logistica
{
	public class CaracteristicaProduto
	{
		public long Codigo { get; set; }

		public string CodigoProduto { get; set; }

		public string NomeProduto { get; set; }

		public long CodigoFornecedor { get; set; }

		public string NomeFornecedor { get; set; }

		public long CodigoFabricante { get; set; }

		public string NomeFabricante { get; set; }

		public long CodigoCaixa { get; set; }

		public string DescricaoCaixa { get; set; }

		public List<CaracteristicaCor> Cores { get; set; }

		public bool Inativo { get; set; }
	}
}
