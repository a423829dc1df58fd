/*
 * Declares a product category controller over the shared presentation contracts, with loading,
 * item presentation, including and removing list items by int index, marking associated products,
 * saving associations and filtering products.
 */
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa.Interfaces;

namespace GalraRex.Controle.Interfaces.Controladores.Logistica 
{
    public interface IControladorCadastroCategoriaProduto : IControladorAbstratoApresentacao,
        IOperacoesTela,
        IOperacoesBasicas 
    {
        void CarregaCategoriaProduto();
        void IniciaDados();
        void ApresentarItemSelecionado();
        void IcluirItemLista(int index);
        void RemoverItemLista(int index);
        void MarcarProdutosAssociados();
        void SalvarAssociacoes();
        void ApliqueFilroProdutos();
    }
}
