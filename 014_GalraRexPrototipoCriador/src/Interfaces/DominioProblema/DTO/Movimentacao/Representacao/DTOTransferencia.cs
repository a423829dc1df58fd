/*
 * Wraps an IPedidoTransferencia plus a Selecionar flag. Apart from PedidoTransferencia and
 * Selecionar, every property reads and writes straight through to the wrapped transfer, so a set
 * here changes that shared object and anyone holding it sees the change. PedidoTransferencia must
 * be assigned before any forwarded member is touched, or a NullReferenceException follows.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao
{
    public class DTOTransferencia
    {
        private IPedidoTransferencia _pedidoTransferencia;
        private IItemPedidoTransferencia _itemPedidoTransferencia;
        private Boolean _selecionar;

        public IPedidoTransferencia PedidoTransferencia
        {
            get { return _pedidoTransferencia; }
            set { _pedidoTransferencia = value; }
        }

        /// <summary>
        /// EntradaEstoque, SaidaEstoque, Devolucao and PedidoDestino each map to one pedido slot of
        /// the transfer; Devolucao is backed by the transfer's PedidoDevolucao.
        /// </summary>
        public IPedido EntradaEstoque
        {
            get { return PedidoTransferencia.EntradaEstoque; }
            set { PedidoTransferencia.EntradaEstoque = value; }
        }
        
        public IPedido SaidaEstoque
        {
            get { return PedidoTransferencia.SaidaEstoque; }
            set { PedidoTransferencia.SaidaEstoque = value; }
        }

        public IPedido Devolucao
        {
            get {  return PedidoTransferencia.PedidoDevolucao; }
            set { PedidoTransferencia.PedidoDevolucao = value; }
        }

        public IPedido PedidoDestino
        {
            get { return PedidoTransferencia.PedidoDestino; }
            set { PedidoTransferencia.PedidoDestino = value; }
        }

        public Int64 IdentificadorTransferencia
        {
            get { return PedidoTransferencia.Identificador; }
            set { PedidoTransferencia.Identificador = value; }
        }

        public String ObservacaoTransferencia
        {
            get { return PedidoTransferencia.Observacao; }
            set { PedidoTransferencia.Observacao = value; }
        }

        public DateTime DataTransferencia
        {
            get { return PedidoTransferencia.DataTransferencia; }
            set { PedidoTransferencia.DataTransferencia = value; }
        }

        /// <summary>
        /// Get and set both pass through to ItensPedidoTransferencia; this DTO keeps no item list
        /// of its own.
        /// </summary>
        public IList<IItemPedidoTransferencia> ItensDeTransferencia
        {
            get { return PedidoTransferencia.ItensPedidoTransferencia; }
            set { PedidoTransferencia.ItensPedidoTransferencia = value; }
        }

        /// <summary>
        /// Selecionar is the only value held here besides the wrapped reference, so it stays with
        /// this DTO and is never written to the transfer.
        /// </summary>
        public Boolean Selecionar
        {
            get { return _selecionar; }
            set { _selecionar = value; }
        }
    }
}
