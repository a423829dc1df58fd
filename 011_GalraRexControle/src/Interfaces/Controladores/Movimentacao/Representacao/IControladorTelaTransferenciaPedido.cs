/*
 * Declares a transfer screen controller contract. It searches origin and destination orders
 * through IPesquisaPedido screens and picks quantities on an ITelaGradeQuantidadeTransferencia
 * screen. It finds an IFuncionario either through a screen or by code. It then executes, maps or
 * reverses the transfer with void commands.
 */
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;


namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao
{
    public interface IControladorTelaTransferenciaPedido
    {
        bool PesquisaPedidoOrigem(IPesquisaPedido telaPesquisa);

        bool PesquisaPedidoDestino(IPesquisaPedido telaPesquisa);

        bool PedidoDeCompraOuVenda();

        bool PedidoDeEntradaOuSaida();

        void SelecionarQuantidade(ITelaGradeQuantidadeTransferencia telaQuantidade);

        IFuncionario PesquisaVendedor(IPesquisaFuncionario tela);

        IFuncionario PesquisarVendedorPorCodigo();

        void ExecutarTransferencia();

        void PreecheListaItensParaTransferencia(IItemPedido itemPedido);

        void PreenchaTelaComDadosPedidoOrigem();

        void LimpaVendedor();

        void LimpaPesquisaPedidoDestino();

        void PreenchaTelaComDadosPedidoDeTransferencia();

        void MapearTransferencia();

        void EstornarTransferencia();

        /// <summary>
        /// Returns an IPedido, so the caller can use whatever instance the implementation hands
        /// back after saving.
        /// </summary>
        IPedido SalvarNovoPedido(IPedido _novoPedido);
        /// <summary>
        /// Takes no source IPedido argument, so the order being copied must already be held by the
        /// controller. The new situation and type come in as ESituacaoPedido and ETipoPedido.
        /// </summary>
        IPedido CopiaPedido(ESituacaoPedido mudarSituacao, ETipoPedido mudarTipo);
    }
}
