/*
 * Groups eight static factories for facades, each a one-line call to the inherited generic Crie
 * with the wanted interface as type argument. The methods share no state and can be called in any
 * order. How each instance is built or reused is decided by CriadorAbstrato, so adding a facade
 * here only needs another method of the same shape.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada.Estoque;
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaEstoque : CriadorAbstrato
    {
        /// <summary>
        /// Named with the Criador prefix rather than Crie, but it works like its neighbours and
        /// returns an IFachadaRelVendedorRepresentacao.
        /// </summary>
        public static IFachadaRelVendedorRepresentacao CriadorMapeadorRelVendedorRepresentacao()
        {
            return Crie<IFachadaRelVendedorRepresentacao>();
        }
        public static IFachadaProcessamentoEstoque CrieFachadaProcessamentoEstoque()
        {
            return Crie<IFachadaProcessamentoEstoque>();
        }

        public static IFachadaBalancoEstoque CrieFachadaBalancoEstoque()
        {
            return Crie<IFachadaBalancoEstoque>();
        }

        public static IFachadaItemBalanco CrieFachadaItemBalanco()
        {
            return Crie<IFachadaItemBalanco>();
        }

        public static IFachadaContagemItemBalanco CrieFachadaContagemItemBalanco()
        {
            return Crie<IFachadaContagemItemBalanco>();
        }

        public static IFachadaContagemBalanco CrieFachadaContagemBalanco()
        {
            return Crie<IFachadaContagemBalanco>();
        }

        public static IFachadaEstoque CrieFachadaEstoque()
        {
            return Crie<IFachadaEstoque>();
        }

        public static IFachadaContagemItemCodigoBarras CrieFachadaContagemItemCodBarras()
        {
            return Crie<IFachadaContagemItemCodigoBarras>();
        }
    }
}
