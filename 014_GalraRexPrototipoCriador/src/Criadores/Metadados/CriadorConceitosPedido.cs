/*
 * Static factory entry points for order, order-item, billing and transfer concepts, each returning
 * a domain interface rather than a concrete class. Every method hands its interface type, and any
 * arguments it receives, to the inherited generic Crie, so the implementation returned is decided
 * there. Only CrieGrupoItensFaturamento has its own logic: it picks between the purchase and sale
 * billing groups by order type.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Criadores.Metadados {
	public class CriadorConceitosPedido : CriadorAbstrato {
		#region PedidoEntidades

		public static IPedido CriePedido() {
			return Crie<IPedido>();
		}
		/// <summary>
		/// This overload passes an existing order to Crie as an argument. What the new object does
		/// with that order is up to the implementation that Crie resolves.
		/// </summary>
		public static IPedido CriePedido(IPedido pedido) {
			return Crie<IPedido>(pedido);
		}
		public static IItemPedido CrieItemPedido() {
			return Crie<IItemPedido>();
		}
		public static IGrupoOrdemColeta CrieGrupoOrdemColeta() {
			return Crie<IGrupoOrdemColeta>();
		}

		public static IQuantidadeItemPedido CrieQuantidadeItemPedido() {
			return Crie<IQuantidadeItemPedido>();
		}

		public static IQuantidadeItemPedidoTransferencia CrieQuantidadeItemPedidoTransferencia()
		{
			return Crie<IQuantidadeItemPedidoTransferencia>();
		}
		
		public static IGrupoItensPedidoCliente CrieGrupoItensPedidoCliente(IPedido pedido, INotaFiscal nota) {
			return Crie<IGrupoItensPedidoCliente>(pedido, nota);
		}
		/// <summary>
		/// The arguments reach Crie by position as order, supplier and then invoice, so reordering
		/// the parameters here changes what the implementation receives.
		/// </summary>
		public static IGrupoItensPedidoFornecedor CrieGrupoItensPedidoFornecedor(IPedido pedido,IFornecedor fornecedor, INotaFiscal nota) {
			return Crie<IGrupoItensPedidoFornecedor>(pedido, fornecedor,nota);
		}
		public static IFaturamentoPedido CrieFaturamentoPedido(IPedido pedido, IDescontoAcrescimo desconto) {
			return Crie<IFaturamentoPedido>(pedido, desconto);
		}
		public static IItemFaturamentoPedido CrieItemFaturamentoPedido() {
			return Crie<IItemFaturamentoPedido>();
		}
		public static IGrupoItensFaturamentoVenda CrieGrupoItensFaturamentoVenda(IClienteLegado cliente) {
			return Crie<IGrupoItensFaturamentoVenda>(cliente);
		}
		public static IGrupoItensFaturamentoCompra CrieGrupoItensFaturamentoCompra(IFornecedor fornecedor) {
			return Crie<IGrupoItensFaturamentoCompra>(fornecedor);
		}
		public static IPedidoVirtualProxy CriePedidoVirtualProxy(IPedido pedido)
		{
			return Crie<IPedidoVirtualProxy>(pedido);
		}
		public static IVendedor CrieVendedor()
		{
			return Crie<IVendedor>();
		}
		#endregion PedidoEntidades

		/// <summary>
		/// Compra and Entrada give the purchase billing group, and every other value, including any
		/// enum member added later, gives the sale group. For example, ETipoPedido.Entrada returns
		/// Crie&lt;IGrupoItensFaturamentoCompra&gt;(). Unlike the two typed factories above, this
		/// passes no supplier or customer to Crie.
		/// </summary>
		public static IGrupoItensFaturamento CrieGrupoItensFaturamento(ETipoPedido tipo){
			if (tipo.Equals (ETipoPedido.Compra) || tipo.Equals (ETipoPedido.Entrada))
				return Crie<IGrupoItensFaturamentoCompra> ();
			else
				return Crie<IGrupoItensFaturamentoVenda> ();
		}

        public static IPedidoTransferencia CriePedidoTransferencia()
        {
            return Crie<IPedidoTransferencia>();
        }

        public static IItemPedidoTransferencia CrieItemPedidoTransferencia()
        {
            return Crie<IItemPedidoTransferencia>();
        }
	
	}
}
