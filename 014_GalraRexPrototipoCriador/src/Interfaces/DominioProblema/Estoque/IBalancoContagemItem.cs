/*
 * Describes one product line of a count: product code, description and unit, the stock before the
 * count beside QuantidadeBalanco, status and editing flags, and two child lists that split the
 * line by storage address and by traceability entry.
 */
using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque
{
	public interface IBalancoContagemItem
	{
		long Codigo { get; set; }

		long Contagem { get; set; }

		string CodigoProduto { get; set; }

		string DescricaoProduto { get; set; }

		string UnidadeProduto { get; set; }

		double EstoqueAnterior { get; set; }

		double QuantidadeBalanco { get; set; }

		long CodigoEndereco { get; set; }

		int Status { get; set; }

		bool ControlaRastreabilidade { get; set; }

		bool Editando { get; set; }

		List<IBalancoContagemItemEndEst> Enderecos { get; set; }
		
		List<IBalancoContagemItemRast> Rastreabilidades { get; set; }
	}
}
