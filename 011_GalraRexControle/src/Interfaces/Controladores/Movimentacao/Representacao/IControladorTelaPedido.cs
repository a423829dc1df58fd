/*
 * Declares a screen controller contract. The seller, customer, product and fiscal-note searches
 * each pair a parameterless call with an overload that takes a search screen. It adds save,
 * delete, copy, clear and mode-switching commands, handlers for changes of item situation, order
 * situation and type, and refresh commands for items and totals. Permission, save and delete
 * results come back as bool, and most other members return nothing.
 */
using GalraRex.Controle.Interfaces.CIH.Autenticacao;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.Controle.Interfaces.CIH.Movimentacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Interfaces.CIH.Papel;
using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using DradaRix.Controle.Interfaces.CIH;

namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao
{
    public interface IControladorTelaPedido
    {
        void PesquisarVendedor();
        void PesquisarVendedor(IPesquisaFuncionario telaPesquisa);

        void PesquisarCliente();
        void PesquisarCliente(IPesquisaClienteLegado telaPesquisa);

        void PesquisarProduto();
        void PesquisarProduto(IPesquisaProdutoGrade pesquisa);

        void PesquisarNotaFiscal();
        void PesquisarNotaFiscal(IPesquisaNotaFiscal pesquisa);

        /// <summary>
        /// Unlike the other searches, the responsible-user search has only the overload that takes
        /// a screen.
        /// </summary>
        void PesquisarResponsavel(IPesquisaUsuario telaPesquisa);

        bool PesquisaPedido(IPesquisaPedido pesquisa);

        /// <summary>
        /// Receives the password screen from the caller and reports the outcome as bool.
        /// </summary>
        bool ObterPermissao(ITelaSenha telaSenha);

        bool PedidoDeEntradaOuSaida();

        bool PedidoDeCompraOuVenda();

        bool SalvarPedido();

        bool ExcluirPedido();

        void PrepararCopia();

        void Limpar();

        void SomenteLeitura();

        void Edicao();

        void Recarregar();

        void SelecionarQuantidades(ITelaQuantidadesGrade telaQuantidades);

        void MudancaSituacaoItemPedido();

        void MudancaSituacaoPedido();

        void MudancaTipoPedido();

        void AtualizarItem();

        void AtualizarTotais();

        void AtualizarSituacaoItens();

        bool PermitirEdicaoItem();

        /// <summary>
        /// Selects a product from a code string, as an alternative to the screen-based product
        /// search.
        /// </summary>
        void SelecionarProdutoPeloCampoReferencia(string codigoProduto);

        void GerarNotasFiscaisAutomaticamente();

        void SalvarObservacao();

        string ObterTextoPadrao();

        /// <summary>
        /// Takes one screen item representation at a time; the contract offers no way to read back
        /// the items collected this way.
        /// </summary>
        void AdcioneItensExcluidos(IRepresentacaoItemPedidoNaTelaPedido item);
    }
}
