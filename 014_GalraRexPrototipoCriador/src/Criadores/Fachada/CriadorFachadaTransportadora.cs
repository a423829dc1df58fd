/*
 * Static Crie returns an IFachadaTransportadora by forwarding to CriadorAbstrato's generic Crie
 * with that interface type.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaTransportadora : CriadorAbstrato
    {
        public static IFachadaTransportadora Crie()
        {
            return Crie<IFachadaTransportadora>();
        }
    }
}
