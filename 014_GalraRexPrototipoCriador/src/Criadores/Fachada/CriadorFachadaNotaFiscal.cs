/*
 * Offers two factories, Crie for IFachadaNotaFiscal and CrieFachadaNotaFiscalEletronica for
 * IFachadaNotaFiscalEletronica, each forwarding its interface type to the inherited generic Crie.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaNotaFiscal : CriadorAbstrato
    {
        public static IFachadaNotaFiscal Crie()
        {
            return Crie<IFachadaNotaFiscal>();
        }

        public static IFachadaNotaFiscalEletronica CrieFachadaNotaFiscalEletronica()
        {
            return Crie<IFachadaNotaFiscalEletronica>();
        }

    }
}
