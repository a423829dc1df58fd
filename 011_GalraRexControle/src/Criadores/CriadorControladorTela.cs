/*
 * Central factory for screen controllers and the adapters those screens display. Each static
 * method creates one concrete controller or adapter and returns it, mostly behind an interface, so
 * screens do not reference the concrete classes. Most methods take the screen object the
 * controller will drive, and some also take the domain object or parameters the controller needs
 * from construction. No state is held between calls.
 */
using GalraRex.Controle.Controladores;
using GalraRex.Controle.Controladores.Estoque;
using GalraRex.Controle.Controladores.Financeiro;
using GalraRex.Controle.Controladores.Movimentacao;
using GalraRex.Controle.Controladores.Movimentacao.Representacao;
using GalraRex.Controle.Controladores.Movimentacao.Representacao.Adaptadores;
using GalraRex.Controle.Controladores.Movimentacao.Vendas;
using GalraRex.Controle.Controladores.Papel;
using GalraRex.Controle.Controladores.Relatorios;
using GalraRex.Controle.Controladores.Tributacao;
using GalraRex.Controle.Interfaces.CIH.Estoque;
using GalraRex.Controle.Interfaces.CIH.Financeiro;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Venda;
using GalraRex.Controle.Interfaces.CIH.Relatorios;
using GalraRex.Controle.Interfaces.Controladores;
using GalraRex.Controle.Interfaces.Controladores.Estoque;
using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Venda;
using GalraRex.Controle.Interfaces.Controladores.Papel;
using GalraRex.Controle.Interfaces.Controladores.Relatorios;
using GalraRex.Controle.Interfaces.Controladores.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using System;

namespace GalraRex.Controle.Criadores
{
    public class CriadorControladorTela
    {
        public static IControladorTelaPedido Crie(ITela tela)
        {
            return new ControladorTelaPedido(tela);
        }

        public static IControladorTelaEstornoPedido CrieTelaEstornoPedido(ITela tela)
        {
            return new ControladorTelaEstornoPedido(tela);
        }

        /// <summary>
        /// This parameterless overload yields an adapter with no IItemPedido attached, while the
        /// overload below wraps an existing item. The constructor that runs depends only on which
        /// overload the caller uses.
        /// </summary>
        public static AdaptadorItemPedidoParaTelaPedido CrieAdaptadorItemPedido()
        {
            return new AdaptadorItemPedidoParaTelaPedido();
        }

        public static AdaptadorItemPedidoParaTelaPedido CrieAdaptadorItemPedido(IItemPedido item)
        {
            return new AdaptadorItemPedidoParaTelaPedido(item);
        }

        /// <summary>
        /// Both the screen and the pedido to verify are passed at construction, so the controller
        /// is created already tied to that pedido.
        /// </summary>
        public static IControladorTelaVerificacaoPedido CrieControladorTelaVerificacao(ITela tela, IPedido pedido)
        {
            return new ControladorTelaVerificacaoPedido(tela, pedido);
        }

        /// <summary>
        /// No type check is made here; the object goes to AdaptadorAviso exactly as given.
        /// </summary>
        public static AdaptadorAviso CrieAdaptadorAviso(Object aviso)
        {
            return new AdaptadorAviso(aviso);
        }

        /// <summary>
        /// Wraps an item for the verification screen through
        /// IRepresentacaoItemPedidoNaTelaVerificacao. This differs from CrieAdaptadorItemPedido,
        /// which returns the concrete adapter for the pedido screen.
        /// </summary>
        public static IRepresentacaoItemPedidoNaTelaVerificacao CrieAdaptadorItemPedidoParaVerificacao(IItemPedido item)
        {
            return new AdaptadorItemPedidoParaTelaVerificacao(item);
        }

        public static IControladorTelaEmailRelatorio CrieTelaEmailRelatorio(ITelaEmailRelatorio telaEmail)
        {
            return new ControladorTelaEmailRelatorio(telaEmail);
        }

        public static IControladorTelaTransferenciaPedido CrieTransferenciaPedido(ITelaTransferenciaPedido telaTransferencia)
        {
            return new ControladorTelaTransferenciaPedido(telaTransferencia);
        }

        public static IControladorSimuladorMediaFinanceira CrieTelaSimuladorMediaFinanceira(ITelaSimuladorMediaFinanceira telaSimuladorMedia)
        {
            return new ControladorSimuladorMediaFinanceira(telaSimuladorMedia);
        }

        /// <summary>
        /// The parameter type is fully qualified, and the argument is forwarded unchanged to
        /// ControladorManutencaoImpostos.
        /// </summary>
        public static IControladorManutencaoImpostos CrieManutencaoNotasSPED(GalraRex.Controle.Interfaces.CIH.ManutencaoImpostos.IManutencaoImpostos manutencaoNotas)
        {
            return new ControladorManutencaoImpostos(manutencaoNotas);
        }

        /// <summary>
        /// This method and the estoque and servico factories that follow take screen-specific
        /// interfaces rather than plain ITela. A caller must therefore pass a screen that
        /// implements that interface.
        /// </summary>
        public static IControladorFormularioBalancoEstoque CrieControladorFromularioBalancoEstoque(IFormularioBalancoEstoque tela)
        {
            return new ControladorFormularioBalancoEstoque(tela);
        }

        public static IControladorTelaServico CrieControladorTelaServico(ITelaServico telaServico)
        {
            return new ControladorTelaServico(telaServico);
        }

        public static IControladorProcessamentoEstoque CrieControladorProcessamentoEstoque(ITelaProcessamentoEstoque tela)
        {
            return new ControladorProcessamentoEstoque(tela);
        }

        public static IControladorColetorEstoque CrieControladorColetorEstoque(ITelaColetorEstoque tela)
        {
            return new ControladorColetorEstoque(tela);
        }

        /// <summary>
        /// The return type is written partly qualified, resolved from GalraRex.Controle to its
        /// Interfaces namespace.
        /// </summary>
        public static Interfaces.Controladores.Movimentacao.IControladorCentralNfse CrieControladorCentralNfse(ITela tela)
        {
            return new ControladorCentralNfse(tela);
        }

        /// <summary>
        /// Along with the screen, the email controller receives the kind of record the email
        /// relates to and that record's numeric code. Both values are forwarded unchanged to the
        /// constructor.
        /// </summary>
        public static Interfaces.Controladores.Papel.IControladorEmail CrieControladorEmail(ITela tela, ETipoRelacionadoAoEmail tipoRelacionadoAoEmail, long codigoItemRelacionado)
        {
            return new ControladorEmail(tela, tipoRelacionadoAoEmail, codigoItemRelacionado);
        }
    }
}
