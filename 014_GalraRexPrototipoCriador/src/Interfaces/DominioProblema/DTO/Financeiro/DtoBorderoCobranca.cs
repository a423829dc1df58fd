/*
 * Carries Cliente, NfNumero, Pedido, Valor and four text fields behind pass-through properties
 * that store and return values unchanged, with no validation.
 */
using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Financeiro
{
    public class DtoBorderoCobranca
    {
        /// <summary>
        /// Fields keep their defaults, null for strings and zero for numbers, until a setter runs.
        /// </summary>
        private String _cliente;
        private Int32 _nfNumero;
        private Int32 _pedido;
        /// <summary>
        /// Valor is a binary Double, so an amount such as 0.1 is not held exactly; any rounding is
        /// left to the reader.
        /// </summary>
        private Double _valor;
        private String _condicaoPagamento;
        /// <summary>
        /// Dates are plain strings, so their format is whatever the filler writes, and nothing
        /// parses or checks them.
        /// </summary>
        private String _dataPedido;
        private String _dataVencimento;
        private String _observacoes;

        public String Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        public Int32 NfNumero
        {
            get { return _nfNumero; }
            set { _nfNumero = value; }
        }

        public Int32 Pedido
        {
            get { return _pedido; }
            set { _pedido = value; }
        }

        public Double Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        public String DataPedido
        {
            get { return _dataPedido; }
            set { _dataPedido = value; }
        }
        
        public String DataVencimento
        {
            get { return _dataVencimento; }
            set { _dataVencimento = value; }
        }

        public String CondicaoPagamento
        {
            get { return _condicaoPagamento; }
            set { _condicaoPagamento = value; }
        }

        public String Observacoes
        {
            get { return _observacoes; }
            set { _observacoes = value; }
        }
    }
}
