/*
 * Ties together the origin, destination and stock-entry items of one transfer order, plus the date
 * the destination item was transferred. Pair counts come only from the stock-entry item, and
 * equality rests only on the owning transfer order.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using System;

namespace GalraRex.DominioProblema.Movimentacao.Representacao
{
    [Serializable]
    public class ItemPedidoTransferencia: IItemPedidoTransferencia
    {
        private IItemPedido _itensOrigem;
        private IItemPedido _itemDestino;
        private IItemPedido _itemEntradaEstoque;
        private DateTime? _dataTransferenciaItemDestino;
        private IPedidoTransferencia _pedidoTransferencia;

        public IItemPedido ItemOrigem
        {
            get => _itensOrigem;
            set { _itensOrigem = value; }
        }
        
        public IItemPedido ItemDestino
        {
            get => _itemDestino;
            set { _itemDestino = value; }
        }
        public IItemPedido ItemEntradaEstoque
        {
            get => _itemEntradaEstoque;
            set { _itemEntradaEstoque = value; }
        }
        
        public DateTime? DataTransferenciaItemDestino
        {
            get => _dataTransferenciaItemDestino;
            set { _dataTransferenciaItemDestino = value; }
        }

        public IPedidoTransferencia PedidoTransferencia
        {
            get => _pedidoTransferencia;
            set { _pedidoTransferencia = value; }
        }

        /// <summary>
        /// Recomputed on each read, so it follows later changes to the stock-entry item's
        /// quantities.
        /// </summary>
        public decimal QuantidadePares
        {
            get { return TotalPares(); }
        }

        /// <summary>
        /// Sums Quantidade over ItemEntradaEstoque's quantities, ignoring the origin and
        /// destination items; null quantities give 0. ItemEntradaEstoque must be set before the
        /// call.
        /// </summary>
        public decimal TotalPares()
        {
            decimal totalPares = 0;

            if (ItemEntradaEstoque.Quantidades == null)
                return totalPares;

            foreach (IQuantidadeItemPedido quantidade in ItemEntradaEstoque.Quantidades)
            {
                totalPares = totalPares + quantidade.Quantidade;
            }
            return totalPares;
        }


        /// <summary>
        /// The hash comes from the transfer order, the same value that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return PedidoTransferencia?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Transfer items are equal when their transfer orders are equal, so all items of one
        /// transfer order compare equal and a hash set of them keeps one per order.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool equals = false;
            if (obj is IItemPedidoTransferencia)
            {
                equals = (obj as IItemPedidoTransferencia).PedidoTransferencia.Equals(PedidoTransferencia);
            }
            return equals;
        }

        public override string ToString()
        {
            // Relies on the origin item's ToString; a null origin gives just the prefix.
            return "Item origem: " + ItemOrigem;
        }
    }
}
