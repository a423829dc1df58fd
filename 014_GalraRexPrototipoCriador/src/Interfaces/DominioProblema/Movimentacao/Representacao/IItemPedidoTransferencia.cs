/*
 * Links one source order item to its destination and stock-entry items within a transfer. The
 * destination transfer date is nullable, and the pair quantity has only a getter.
 */
using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao
{
    public interface IItemPedidoTransferencia
    {
        IPedidoTransferencia PedidoTransferencia { get; set; }
        IItemPedido ItemOrigem { get; set; }
        IItemPedido ItemDestino { get; set; }
        IItemPedido ItemEntradaEstoque { get; set; }
        Nullable<DateTime> DataTransferenciaItemDestino { get; set; }
        decimal QuantidadePares { get; }
    }
}
