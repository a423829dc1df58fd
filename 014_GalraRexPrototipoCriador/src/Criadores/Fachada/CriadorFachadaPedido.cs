/*
 * Static Crie returns an IFachadaPedido by forwarding to CriadorAbstrato's generic Crie with that
 * interface.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaPedido : CriadorAbstrato
    {
        public static IFachadaPedido Crie()
        {
            return Crie<IFachadaPedido>();
        }
    }
}
