/*
 * Describes a transfer between orders. It links the source order to its return, stock-entry,
 * stock-exit and destination orders, and keeps a date, a note and per-item transfer records.
 * ITransferenciaPedido has the same order links but keeps a map of source to destination items
 * instead of these records.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao
{
    public interface IPedidoTransferencia
    {
        long Identificador { get; set; }
        IPedido PedidoOrigem { get; set; }
        IPedido PedidoDevolucao { get; set; }
        IPedido EntradaEstoque { get; set; }
        IPedido SaidaEstoque { get; set; }
        DateTime DataTransferencia { get; set; }
        string Observacao { get; set; }

        IPedido PedidoDestino { get; set; }

        IList<IItemPedidoTransferencia> ItensPedidoTransferencia { get; set; }

        /// <summary>
        /// Selecionar is a plain settable flag on the transfer.
        /// </summary>
        bool Selecionar { get; set; }
    }
}
