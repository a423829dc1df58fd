/*
 * Models a transfer between orders. It links a source order, a return order, stock entry and exit
 * orders and a destination order, with its transfer items, a date, a note and a selection flag.
 * Identity rests only on Identificador: Equals and GetHashCode both use it, so two instances with
 * the same id count as the same transfer in sets and dictionaries, whatever their other fields
 * hold.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using System;
using System.Collections.Generic;

namespace GalraRex.DominioProblema.Movimentacao.Representacao
{
    /// <summary>
    /// Binary serialization of this type also needs every referenced order and item object to be
    /// serializable, or it throws.
    /// </summary>
    [Serializable]
    public class PedidoTransferencia : IPedidoTransferencia
    {
        private long _identificador;
        private DateTime _dataTransferencia;
        private string _observacao;
        private IPedido _pedidoOrigem;
        private IPedido _pedidoDevolucao;
        private IPedido _entradaEstoque;
        private IPedido _saidaEstoque;
        private IPedido _pedidoDestino;
        /// <summary>
        /// No constructor creates this list, so it stays null until assigned.
        /// </summary>
        private IList<IItemPedidoTransferencia> _itensPedidoTransferencia;
        private bool _selecionar;

        public long Identificador
        {
            get { return _identificador; }
            set { _identificador = value; }
        }

        public DateTime DataTransferencia
        {
            get { return _dataTransferencia; }
            set { _dataTransferencia = value; }
        }

        public string Observacao
        {
            get { return _observacao; }
            set { _observacao = value; }
        }

        public IPedido PedidoOrigem
        {
            get { return _pedidoOrigem; }
            set { _pedidoOrigem = value; }
        }

        public IPedido PedidoDevolucao
        {
            get { return _pedidoDevolucao; }
            set { _pedidoDevolucao = value; }
        }

        public IPedido EntradaEstoque
        {
            get { return _entradaEstoque; }
            set { _entradaEstoque = value; }
        }

        public IPedido SaidaEstoque
        {
            get { return _saidaEstoque; }
            set { _saidaEstoque = value; }
        }

        public IPedido PedidoDestino
        {
            get { return _pedidoDestino; }
            set { _pedidoDestino = value; }
        }

        public IList<IItemPedidoTransferencia> ItensPedidoTransferencia
        {
            get { return _itensPedidoTransferencia; }
            set { _itensPedidoTransferencia = value; }
        }

        public bool Selecionar
        {
            get { return _selecionar; }
            set { _selecionar = value; }
        }

        /// <summary>
        /// Uses only the id so that it agrees with Equals. A transfer whose Identificador changes
        /// after it has been put in a hash set or dictionary can no longer be found there.
        /// </summary>
        public override int GetHashCode()
        {
            return Identificador.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            bool retorno = false;

            // Any IPedidoTransferencia qualifies, not only this class, so another implementation
            // with the same id is equal. Null and other types give false.
            if (obj is IPedidoTransferencia)
            {
                retorno = (obj as IPedidoTransferencia).Identificador.Equals(this.Identificador);
            }

            return retorno;
        }

        public override string ToString()
        {
            // For example, id 42 gives "PedidoTransferencia: 42".
            return "PedidoTransferencia: " + this.Identificador;
        }
    }
}
