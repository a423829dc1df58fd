/*
 * Builds the pedidos report controller and the adapters that present fornecedor item groups and
 * single items to that report. Each call constructs a new object.
 */
using GalraRex.Controle.Controladores.Movimentacao.Representacao.Relatorios;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Relatorios;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using System.Collections.Generic;

namespace GalraRex.Controle.Criadores
{
    public class CriadorControladorRelatorioPedidos
    {
        /// <summary>
        /// The report, the pedido list and the fornecedor are passed unchanged to the
        /// ControladorRelatorioPedidos constructor.
        /// </summary>
        public static IControladorRelatorioPedidos Crie(IRelatorioPedidos relatorio, IList<IPedido> pedidos, IFornecedor fornecedor)
        {
            return new ControladorRelatorioPedidos(relatorio, pedidos, fornecedor);
        }

        /// <summary>
        /// Returns the concrete adapter type rather than an interface, so callers can use members
        /// of AdaptadorGrupoItensPedidoParaRelatorioPedido directly.
        /// </summary>
        public static AdaptadorGrupoItensPedidoParaRelatorioPedido CrieAdaptadorGrupoItensFornecedor(IGrupoItensPedidoFornecedor grupoItens)
        {
            return new AdaptadorGrupoItensPedidoParaRelatorioPedido(grupoItens);
        }

        public static AdaptadorItemPedidoParaRelatorioPedido CrieAdaptadorItemPedido(IItemPedido item)
        {
            return new AdaptadorItemPedidoParaRelatorioPedido(item);
        }
    }
}
