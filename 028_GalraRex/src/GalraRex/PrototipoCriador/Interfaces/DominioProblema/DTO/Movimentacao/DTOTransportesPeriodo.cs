/*
 * Plain data holder for one transport row: customer, order, dates, city, and money and weight
 * figures. Each is a private field behind a get/set property with no checks, so nulls, zeros and
 * negative values pass through unchanged. The one derived member is ValorTotal, which is read-only
 * and recomputed on every read.
 */
using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao
{
    public class DTOTransportesPeriodo
    {
        private long _codigoCliente;
        private string _nomeFantasia;
        private long _numeroPedido;
        private DateTime _dataEmissao;
        private DateTime _dataEntrega;
        private string _nomeCidade;
        private decimal _valorNotaFiscal;
        private decimal _pesoCarga;
        private decimal _valorFrete;

        public long CodigoCliente
        {
            get { return _codigoCliente; }
            set { _codigoCliente = value; }
        }

        public string NomeFantasia
        {
            get { return _nomeFantasia; }
            set { _nomeFantasia = value; }
        }

        public long NumeroPedido
        {
            get { return _numeroPedido; }
            set { _numeroPedido = value; }
        }

        public DateTime DataEmissao
        {
            get { return _dataEmissao; }
            set { _dataEmissao = value; }
        }

        public DateTime DataEntrega
        {
            get { return _dataEntrega; }
            set { _dataEntrega = value; }
        }

        public string NomeCidade
        {
            get { return _nomeCidade; }
            set { _nomeCidade = value; }
        }

        public decimal ValorNotaFiscal
        {
            get { return _valorNotaFiscal; }
            set { _valorNotaFiscal = value; }
        }

        public decimal PesoCarga
        {
            get { return _pesoCarga; }
            set { _pesoCarga = value; }
        }

        public decimal ValorFrete
        {
            get { return _valorFrete; }
            set { _valorFrete = value; }
        }

        /// <summary>
        /// Sum of ValorNotaFiscal and ValorFrete; it is not stored. An invoice of 1000.00 with
        /// freight of 50.00 yields 1050.00. Decimal addition throws OverflowException only past
        /// decimal.MaxValue.
        /// </summary>
        public decimal ValorTotal
        {
            get { return ValorNotaFiscal + ValorFrete; }
        }
    }
}
