/*
 * Factory for search controllers: each static method takes the screen (ITela) and returns a new
 * concrete controller behind its search interface, so screens depend only on the interfaces.
 * Nothing is cached or shared, and every call constructs a fresh object. CrieAdaptadorPedido is
 * the one method that wraps a domain object instead of a screen, producing the representation of a
 * pedido used by the pedido search.
 */
using GalraRex.Controle.Controladores.Financeiro;
using GalraRex.Controle.Controladores.Logistica.Pesquisa;
using GalraRex.Controle.Controladores.Movimentacao;
using GalraRex.Controle.Controladores.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Controladores.Papel.Pesquisa;
using GalraRex.Controle.Controladores.Tesouraria;
using GalraRex.Controle.Controladores.Tributacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using GalraRex.Controle.Interfaces.Controladores.Logistica;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.Controladores.Papel;
using GalraRex.Controle.Interfaces.Controladores.Tesouraria;
using GalraRex.Controle.Interfaces.Controladores.Tributacao;
using GalraRex.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.Controle.Criadores
{
    public class CriadorControladorPesquisa
    {
        /// <summary>
        /// The tela is handed straight to the controller constructor, which is where the controller
        /// is bound to its screen. Every method taking ITela in this class works the same way.
        /// </summary>
        public static IControladorPesquisaFormaPagamento CrieControladorPesquisaFormaPagamento(ITela tela)
        {
            return new ControladorPesquisaFormaPagamento(tela);
        }

        public static IControladorPesquisaFuncionario CrieControladorPesquisaFuncionario(ITela tela)
        {
            return new ControladorPesquisaFuncionario(tela);
        }

        public static IControladorPesquisaFornecedor CrieControladorPesquisaFornecedor(ITela tela)
        {
            return new ControladorPesquisaFornecedor(tela);
        }

        public static IControladorPesquisaTransportadora CrieControladorPesquisaTransportadora(ITela tela)
        {
            return new ControladorPesquisaTransportadora(tela);
        }

        public static IControladorPesquisaNotaFiscal CrieControladorPesquisaNotaFiscal(ITela tela)
        {
            return new ControladorPesquisaNotaFiscal(tela);
        }

        public static IControladorPesquisaClienteLegado CrieControladorPesquisaClienteLegado(ITela tela)
        {
            return new ControladorPesquisaClienteLegado(tela);
        }

        public static IControladorPesquisaContaReceber CrieControladorPesquisaContaReceber(ITela tela)
        {
            return new ControladorPesquisaContaReceber(tela);
        }

        public static IControladorPesquisaSimulacaoMediaFinanceira CrieControladorPesquisaSimulacaoMediaFinanceira(ITela tela)
        {
            return new ControladorPesquisaSimulacaoMediaFinanceira(tela);
        }

        public static IControladorPesquisaProdutoGrade CrieControladorPesquisaProdutoGrade(ITela tela)
        {
            return new ControladorPesquisaProdutoGrade(tela);
        }

        public static IControladorPesquisaPedido CrieControladorPesquisaPedido(ITela tela)
        {
            return new ControladorPesquisaPedido(tela);
        }

        /// <summary>
        /// Wraps one IPedido in AdaptadorPedidoParaPesquisaPedido so it can be presented through
        /// IRepresentacaoPedidoNaPesquisaPedido. A new adapter is made per call, so calling it for
        /// each pedido of a list yields one adapter per pedido.
        /// </summary>
        public static IRepresentacaoPedidoNaPesquisaPedido CrieAdaptadorPedido(IPedido pedido)
        {
            return new AdaptadorPedidoParaPesquisaPedido(pedido);
        }

        public static IControladorPesquisaProduto CrieControladorPesquisaProduto(ITela tela)
        {
            return new ControladorPesquisaProduto(tela);
        }

        public static IControladorPesquisaServico CrieControladorPesquisaServico(ITela tela)
        {
            return new ControladorPesquisaServico(tela);
        }
        /// <summary>
        /// No check is made on tela here; the argument goes to the constructor exactly as received.
        /// </summary>
        public static IControladorPesquisaFormaFaturamento CrieControladorPesquisaFormaFaturamento(ITela tela)
        {
            return new ControladorPesquisaFormaFaturamento(tela);
        }

        public static IControladorPesquisaVendedor CrieControladorPesquisaVendedor(ITela tela)
        {
            return new ControladorPesquisaVendedor(tela);
        }
    }
}
