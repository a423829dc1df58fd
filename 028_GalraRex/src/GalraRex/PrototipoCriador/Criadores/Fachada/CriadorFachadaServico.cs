/*
 * Returns an IFachadaServico from the inherited Crie<T>, passing no arguments and setting nothing
 * afterwards.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaServico : CriadorAbstrato
    {
        public static IFachadaServico CrieFachadaServico()
        {
            return Crie<IFachadaServico>();
        }
    }
}
