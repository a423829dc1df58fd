/*
 * Declares a remote facade, marked ObjetoRemoto and extending IObjetoRemoto.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao
{
	[ObjetoRemoto]
	public interface IFachadaDistribuicaoDFe : IObjetoRemoto
	{
		/// <summary>
		/// Both lookups take the same Codigo, one returning the whole IDistribuicaoDFe and the
		/// other only its XML string.
		/// </summary>
		IDistribuicaoDFe ObterDistribuicaoDFePeloCodigo(long Codigo);

		string ObterXmlDistribuicaoDFePeloCodigo(long Codigo);
	}
}
