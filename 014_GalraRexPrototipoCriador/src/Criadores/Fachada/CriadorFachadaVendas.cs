/*
 * Both static methods ask the inherited generic Crie for IFachadaMovimentacao, so
 * CrieFachadaVendas and CrieFachadaMovimentacao hand back the same interface type.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaVendas : CriadorAbstrato
    {
        public static IFachadaMovimentacao CrieFachadaVendas()
        {
            return Crie<IFachadaMovimentacao>();
        }

        public static IFachadaMovimentacao CrieFachadaMovimentacao()
        {
            return Crie<IFachadaMovimentacao>();
        }

    }
}
