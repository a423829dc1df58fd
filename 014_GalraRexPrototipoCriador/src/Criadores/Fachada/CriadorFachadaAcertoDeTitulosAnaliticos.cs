/*
 * Gives callers an IFachadaAcertoDeTitulos through one static method, leaving how the instance is
 * produced to the inherited generic Crie.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada.Financeiro.Relatorios;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaAcertoDeTitulosAnaliticos : CriadorAbstrato
    {
        public static IFachadaAcertoDeTitulos CrieFachadaAcertoDeTitulosAnaliticos()
		{
			return Crie<IFachadaAcertoDeTitulos>();
		}
    }
}
