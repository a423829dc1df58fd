/*
 * Records one traceability entry of a counted item, with its identifier and description, current,
 * counted and previous quantities, and the code of its storage address.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque
{
	public interface IBalancoContagemItemRast
	{
		long Codigo { get; set; }

		long ItemContagem { get; set; }

		long CodigoRastreabilidade { get; set; }

		string Identificador { get; set; }

		string DescricaoRastreabilidade { get; set; }

		double QuantidadeAtual { get; set; }

		double QuantidadeBalanco { get; set; }

		long CodigoEndereco { get; set; }

		double QuantidadeAnteriorBalanco { get; set; }		
	}
}
