/*
 * Static Crie returns an IFachadaLog by forwarding that interface to the inherited generic Crie.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaLog : CriadorAbstrato
    {
        public static IFachadaLog Crie()
        {
            return Crie<IFachadaLog>();
        }
    }
}
