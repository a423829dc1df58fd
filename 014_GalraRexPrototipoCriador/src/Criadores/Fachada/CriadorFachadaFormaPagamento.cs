/*
 * Returns an IFachadaFormaPagamento from a static Crie that forwards to the inherited generic Crie
 * with that interface type.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Tesouraria;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaFormaPagamento : CriadorAbstrato
    {
        public static IFachadaFormaPagamento Crie()
        {
            return Crie<IFachadaFormaPagamento>();
        }
    }
}
