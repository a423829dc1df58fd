/*
 * Holds a product's quantity at one storage address next to its previous quantity, with its
 * traceability entries, while the Itens list links back to IBalancoContagemItem, whose Enderecos
 * lists these records.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque
{
	public interface IBalancoContagemItemEndEst
	{
		long Codigo { get; set; }

		long CodigoItem { get; set; }

		long CodigoEndereco { get; set; }

		string NomeEndereco { get; set; }

		double Quantidade { get; set; }

		double QuantidadeAnterior { get; set; }

		long TotalRastreabilidades { get; set; }

		bool Alterar { get; set; }

		List<IBalancoContagemItemRast> Rastreabilidades { get; set; }

		List<IBalancoContagemItem> Itens { get; set; }
	}
}
