/*
 * Three static factories forward to the inherited generic Crie: CrieFachadaVendas and
 * CrieFachadaMovimentacao both request IFachadaMovimentacao, while CrieFachadaVenda requests the
 * separate IFachadaVenda, so the singular and plural names differ in result.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadasVenda : CriadorAbstrato
    {
        public static IFachadaMovimentacao CrieFachadaVendas()
        {
            return Crie<IFachadaMovimentacao>();
        }

        public static IFachadaMovimentacao CrieFachadaMovimentacao()
        {
            return Crie<IFachadaMovimentacao>();
        }

        public static IFachadaVenda CrieFachadaVenda()
        {
            return Crie<IFachadaVenda>();
        }
    }
}
