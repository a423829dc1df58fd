/*
 * Declares the order transfer controller: origin and destination orders are searched through
 * IPesquisaPedido screens, each reporting success as a bool. It then checks the order kind, picks
 * quantities on a grid screen, chooses a vendedor, collects items for transfer, copies or saves
 * orders, and runs the transfer. The ESituacaoPedido alias binds CopiaPedido's first parameter to
 * the enum in the fully qualified namespace it names, ahead of any same-named type from the
 * imported enumerators namespace.
 */
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Interfaces.CIH.Papel.Pesquisa;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

using ESituacaoPedido = SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.ESituacaoPedido;

namespace GalraRex.Controle.Interfaces.Controladores
{
    public interface IControladorTransferenciaPedido
    {
        bool PesquisaPedidoOrigem(IPesquisaPedido telaPesquisa);

        bool PesquisaPedidoDestino(IPesquisaPedido telaPesquisa);

        bool PedidoDeCompraOuVenda();

        bool PedidoDeEntradaOuSaida();

        void SelecionarQuantidade(ITelaGradeQuantidadeTransferencia telaQuantidade);

        void PesquisaVendedor(IPesquisaFuncionario tela);

        void ExecutarTransferencia();

        /// <summary>
        /// Receives one IItemPedido per call.
        /// </summary>
        void PreecheListaItensParaTransferencia(IItemPedido itemPedido);

        void PesquisarVendedorPorCodigo();

        void LimpaVendedor();

        void LimpaPesquisaPedidoDestino();

        void PreenchaTelaComDadosPedidoDeTransferencia();

        /// <summary>
        /// Takes an IPedido and returns an IPedido.
        /// </summary>
        IPedido SalvarNovoPedido(IPedido _novoPedido);

        /// <summary>
        /// Receives only the target ESituacaoPedido and ETipoPedido, with no source order argument.
        /// </summary>
        IPedido CopiaPedido(ESituacaoPedido mudarSituacao, ETipoPedido mudarTipo);

        void IncluiTransferencia();
    }
}
