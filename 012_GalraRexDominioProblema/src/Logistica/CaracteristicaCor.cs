/*
 * Holds one colour within a product's characteristics, with its own list of sizes; ToString
 * renders it as code, " - ", description.
 */
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Logistica
{
	public class CaracteristicaCor
	{
		public long Codigo { get; set; }

		public string Descricao { get; set; }

		public List<CaracteristicaTamanho> Tamanhos { get; set; }

		public override string ToString()
		{
			return Codigo.ToString() + " - " + Descricao;
		}
	}
}
