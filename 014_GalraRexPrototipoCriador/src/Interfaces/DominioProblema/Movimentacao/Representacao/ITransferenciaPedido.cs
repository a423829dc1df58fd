/*
 * Describes an order transfer with the same order links as IPedidoTransferencia. Its items are
 * kept as a list of source items plus a dictionary from each source item to its destination item.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao
{
    public interface ITransferenciaPedido
    {
        long Identificador { get; set; }
        IPedido PedidoOrigem { get; set; }
        IPedido PedidoDevolucao { get; set; }
        IPedido EntradaEstoque { get; set; }
        IPedido SaidaEstoque { get; set; }
        DateTime DataTransferencia { get; set; }
        string Observacao { get; set; }

        IPedido PedidoDestino { get; set; }

        IList<IItemPedido> ItemOrigem { get; set; }
        /// <summary>
        /// Map que relaciona o item origem com o item destino
        /// </summary>
        IDictionary<IItemPedido, IItemPedido> MapaItens { get; set; }

        /// <summary>
        /// Adds a source and destination pair to MapaItens; because the dictionary's keys are
        /// unique, each source item maps to at most one destination.
        /// </summary>
        void AdicinaItensNoMapa(IItemPedido origem, IItemPedido destino);
    }
}
