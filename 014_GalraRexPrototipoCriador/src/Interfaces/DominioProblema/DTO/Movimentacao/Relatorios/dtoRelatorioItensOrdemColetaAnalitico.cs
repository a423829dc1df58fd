/*
 * Holds one item line of the analytical collection order report as plain get/set properties,
 * implementing the report item interface so a parent order can list it. No setter checks or
 * converts and no getter computes, so each value reads back as set.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Relatorios
{
    public class dtoRelatorioItensOrdemColetaAnalitico : GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios.IRelatorioItensOrdemColetaAnalitico
    {
        /// <summary>
        /// The order number is text, while the invoice number below is a long that reads 0 when
        /// never set.
        /// </summary>
        private string _numeroPedido;
        private long _numeroNota;
        private string _nomeMarca;
        private string _referencia;
        private string _cor;
        /// <summary>
        /// All four amounts are decimal and stored independently. Nothing here ties ValorTotal to
        /// ValorUnitario and the pair count, or TotalPares to TotalCaixas, so whoever fills the
        /// item must keep them consistent.
        /// </summary>
        private decimal _valorUnitario;
        private decimal _totalCaixas;
        private decimal _totalPares;
        private decimal _valorTotal;

        public string NumeroPedido
        {
            get
            {
                return _numeroPedido;
            }
            set
            {
                _numeroPedido = value;
            }
        }

        public long NumeroNota
        {
            get
            {
                return _numeroNota;
            }
            set
            {
                _numeroNota = value;
            }
        }

        public string NomeMarca
        {
            get
            {
                return _nomeMarca;
            }
            set
            {
                _nomeMarca = value;
            }
        }

        public string Referencia
        {
            get
            {
                return _referencia;
            }
            set
            {
                _referencia = value;
            }
        }

        /// <summary>
        /// Color and reference are free text, and a null value is kept as is.
        /// </summary>
        public string Cor
        {
            get
            {
                return _cor;
            }
            set
            {
                _cor = value;
            }
        }

        public decimal ValorUnitario
        {
            get
            {
                return _valorUnitario;
            }
            set
            {
                _valorUnitario = value;
            }
        }

        public decimal TotalCaixas
        {
            get
            {
                return _totalCaixas;
            }
            set
            {
                _totalCaixas = value;
            }
        }

        public decimal TotalPares
        {
            get
            {
                return _totalPares;
            }
            set
            {
                _totalPares = value;
            }
        }

        public decimal ValorTotal
        {
            get
            {
                return _valorTotal;
            }
            set
            {
                _valorTotal = value;
            }
        }
    }
}
