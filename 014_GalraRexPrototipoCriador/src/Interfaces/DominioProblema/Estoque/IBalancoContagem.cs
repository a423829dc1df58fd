/*
 * Describes one count listed in IBalanco.Contagens, with its responsible person, an integer
 * InfluenciaSaldo code and its IBalancoContagemItem entries.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque
{
	public interface IBalancoContagem
	{
		long Codigo { get; set; }

		long Balanco { get; set; }

		string Descricao { get; set; }

		long CodigoResponsavel { get; set; }

		string NomeResponsavel { get; set; }

		int InfluenciaSaldo { get; set; }

		List<IBalancoContagemItem> Itens { get; set; }
	}
}
