/*
 * Returns an IFachadaCliente from the inherited Crie<T>, passing no arguments and setting nothing
 * afterwards.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaCliente : CriadorAbstrato
    {
        public static IFachadaCliente Crie()
        {
            return Crie<IFachadaCliente>();
        }
    }
}
