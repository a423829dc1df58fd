/*
 * Exposes one static factory that builds the IFachadaDistribuicaoDFe implementation through the
 * generic Crie<T> inherited from CriadorAbstrato.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;

namespace GalraRex.PrototipoCriador.Criadores.Fachada.Movimentacao
{
	public class CriadorFachadaDistribuicaoDFe : CriadorAbstrato
	{
		public static IFachadaDistribuicaoDFe CrieFachadaDistribuicaoDFe()
		{
			return Crie<IFachadaDistribuicaoDFe>();
		}
	}
}
