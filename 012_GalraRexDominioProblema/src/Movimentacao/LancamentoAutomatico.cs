/*
 * Carries one automatic stock entry record: the lot, company, customer or supplier, order,
 * product, lot number, manufacture, expiry and emission dates, entry, exit and current quantities,
 * user, status and several sequencing fields. Each property is a plain getter and setter over its
 * own private field, with no checks and no derived values, so keeping the quantities consistent
 * with one another is left to whoever fills the object.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using System;

namespace GalraRex.DominioProblema.Movimentacao
{
    public class LancamentoAutomatico : ILancamentoAutomatico
    {
        #region ATRIBUTOS
        /// <summary>
        /// Company, customer, supplier, order, user and sequence codes are all int values, so each
        /// starts at zero until set.
        /// </summary>
        private int _identificadorlote;
        private int _empresa;
        private int _codigoCliente;
        private int _codigoFornecedor;
        private int _numeroPedido;
        private string _codigoProduto;
        private string _numeroLote;
        /// <summary>
        /// These DateTime fields are not nullable, so an unset date reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private System.DateTime _dataVencimento;
        private System.DateTime _dataFabricacao;
        private System.DateTime _dataEmissao;

        /// <summary>
        /// Quantities use float, which is single precision and holds about seven significant
        /// digits. For example, 16777217 stored here reads back as 16777216.
        /// </summary>
        private float _quantidadeEntrada;
        private float _quantidadeSaida;
        private float _quantidadeAtual;

        private int _codigoUsuario;
        /// <summary>
        /// The emission hour is kept as a separate string beside _dataEmissao, so the two must be
        /// set and read together to get a full timestamp.
        /// </summary>
        private String _horaEmissao;
        private int _sequencia;
        private string _status;
        private float _quantidadeDaNota;
        private int _loteSequencia;
        private int _sequenciReferencia;
        /// <summary>
        /// The consumer price is also a float and has the same single-precision limit as the
        /// quantities.
        /// </summary>
        private float _precoConsumidor;
        private int _seqControle;
        #endregion


        #region PROPRIEDADES
        /// <summary>
        /// Property names are lower case and map one-to-one to the fields; identificadorLote reads
        /// and writes _identificadorlote.
        /// </summary>
        public int identificadorLote { get { return _identificadorlote; } set { _identificadorlote = value; } }
        public int codigoFornecedor { get { return _codigoFornecedor; } set { _codigoFornecedor = value; } }
        public int codigoCliente { get { return _codigoCliente; } set { _codigoCliente = value; } }
        public int numeroPedido { get { return _numeroPedido; } set { _numeroPedido = value; } }
        public string codigoProduto { get { return _codigoProduto; } set { _codigoProduto = value; } }
        public string numeroLote { get { return _numeroLote; } set { _numeroLote = value; } }
        public int sequencia { get { return _sequencia; } set { _sequencia = value; } }
        public System.DateTime dataVencimento { get { return _dataVencimento; } set { _dataVencimento = value; } }
        public System.DateTime dataFabricacao { get { return _dataFabricacao; } set { _dataFabricacao = value; } }

        public float quantidadeEntrada { get { return _quantidadeEntrada; } set { _quantidadeEntrada = value; } }
        public float quantidadeSaida { get { return _quantidadeSaida; } set { _quantidadeSaida = value; } }
        public float quantidadeAtual { get { return _quantidadeAtual; } set { _quantidadeAtual = value; } }

        public int codigoUsuario { get { return _codigoUsuario; } set { _codigoUsuario = value; } }
        public System.DateTime dataEmissao { get { return _dataEmissao; } set { _dataEmissao = value; } }
        public String horaEmissao { get { return _horaEmissao; } set { _horaEmissao = value; } }
        public string status { get { return _status; } set { _status = value; } }
        public float quantidadeDaNota { get { return _quantidadeDaNota; } set { _quantidadeDaNota = value; } }
        public int loteSequencia { get { return _loteSequencia; } set { _loteSequencia = value; } }
        public int sequenciReferencia { get { return _sequenciReferencia; } set { _sequenciReferencia = value; } }
        public float precoConsumidor { get { return _precoConsumidor; } set { _precoConsumidor = value; } }
        /// <summary>
        /// Empresa here is an int code, unlike the IEmpresa references used by the other movement
        /// classes.
        /// </summary>
        public int Empresa { get { return _empresa; } set { _empresa = value; } }
        public int seqControle { get { return _seqControle; } set { _seqControle = value; } }

        #endregion
    }
}
