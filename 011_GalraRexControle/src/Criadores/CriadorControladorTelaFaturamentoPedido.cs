/*
 * Builds the pedido invoicing screen controller and the adapters that present items and item
 * groups on that screen. Each call returns a new object behind an interface.
 */
using GalraRex.Controle.Controladores.Financeiro;
using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using GalraRex.Controle.Interfaces.Controladores.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using JalteTia.Apresentacao.Interfaces;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Controladores.Tributacao;

namespace GalraRex.Controle.Criadores
{
    public class CriadorControladorTelaFaturamentoPedido
    {
        public static IControladorTelaFaturamentoPedido Crie(ITela tela)
        {
            return new ControladorTelaFaturamentoPedido(tela);
        }

        /// <summary>
        /// Each IItemPedido gets its own adapter, and the group adapter below is the counterpart
        /// for IGrupoItensPedido.
        /// </summary>
        public static IRepresentacaoItemPedidoNaTelaFaturamento CrieAdaptadorItemPedido(IItemPedido item)
        {
            return new AdaptadorItemPedidoParaTelaFaturamento(item);
        }

        /// <summary>
        /// Takes IGrupoItensPedido rather than the fornecedor-specific group type used by the
        /// report factories.
        /// </summary>
        public static IGrupoItensPedidoNaTelaFaturamento CrieAdaptadorGrupoItensPedido(IGrupoItensPedido grupo)
        {
            return new AdaptadorGrupoItensPedidoParaTelaFaturamento(grupo);
        }
    }
}
