/*
 * Carries one lot entry as plain strings, unconverted and unvalidated.
 * ChamdorInterop.SalveInformacoesLote later converts these strings into typed values. Most
 * properties read and write a private field. IdentificadorLote and SequenciReferencia are
 * auto-properties that sit alongside Identificadorlote and SequenciaReferencia, which use
 * _identificadorlote and _sequenciaReferencia. Each pair holds two separate values, so a
 * maintainer must set the member that the consumer reads.
 */
using GalraRex.Controle.Controladores.Interopabilidade.interfaces;

namespace GalraRex.Controle.Controladores.Interopabilidade
{
    public class LancamentoInteropabilidade : ILancamentoInteropabilidade
    {
        /// <summary>
        /// Backing fields for most properties; all start as null until set.
        /// </summary>
        private string _codigoCliente, _codigoFornecedor, _codigoproduto, _codigousuario, _dataEmissao, _dataVencimento, _identificadorlote, _horaEmissao, _loteSequencia, _numeroLote, _numeroPedido, _precoConsumidor, _quantidadeAtual, _quantidadeDaNota, _quantidadeEntrada, _quantidadeSaida, _sequenciaReferencia, _sequencia, _status, _empresa;

        private string _dataFabricacao, _seqControle;

        public string DataEmissao { get { return _dataEmissao; } set { _dataEmissao = value; } }
        public string DataVencimento { get { return _dataVencimento; } set { _dataVencimento = value; } }
        public string DataFabricacao { get { return _dataFabricacao; } set { _dataFabricacao = value; } }
        /// <summary>
        /// SalveInformacoesLote ignores this value and stamps the current clock time instead.
        /// </summary>
        public string HoraEmissao { get { return _horaEmissao; } set { _horaEmissao = value; } }
        public string CodigoCliente { get { return _codigoCliente; } set { _codigoCliente = value; } }
        public string CodigoProduto { get { return _codigoproduto; } set { _codigoproduto = value; } }
        /// <summary>
        /// Auto-property independent of Identificadorlote; this is the one SalveInformacoesLote
        /// converts with Convert.ToInt32.
        /// </summary>
        public string IdentificadorLote { get; set; }
        public string CodigoFornecedor { get { return _codigoFornecedor; } set { _codigoFornecedor = value; } }
        public string CodigoUsuario { get { return _codigousuario; } set { _codigousuario = value; } }
        /// <summary>
        /// Stores into _identificadorlote, separate from IdentificadorLote above.
        /// </summary>
        public string Identificadorlote { get { return _identificadorlote; } set { _identificadorlote = value; } }
        public string Sequencia { get { return _sequencia; } set { _sequencia = value; } }
        public string LoteSequencia { get { return _loteSequencia; } set { _loteSequencia = value; } }
        /// <summary>
        /// Auto-property independent of SequenciaReferencia; this is the one SalveInformacoesLote
        /// converts.
        /// </summary>
        public string SequenciReferencia { get; set; }
        public string NumeroLote { get { return _numeroLote; } set { _numeroLote = value; } }
        public string NumeroPedido { get { return _numeroPedido; } set { _numeroPedido = value; } }
        public string PrecoConsumidor { get { return _precoConsumidor; } set { _precoConsumidor = value; } }
        public string QuantidadeAtual { get { return _quantidadeAtual; } set { _quantidadeAtual = value; } }
        public string QuantidadeDaNota { get { return _quantidadeDaNota; } set { _quantidadeDaNota = value; } }
        /// <summary>
        /// When null, SalveInformacoesLote skips all field copying.
        /// </summary>
        public string QuantidadeEntrada { get { return _quantidadeEntrada; } set { _quantidadeEntrada = value; } }
        public string QuantidadeSaida { get { return _quantidadeSaida; } set { _quantidadeSaida = value; } }
        /// <summary>
        /// Stores into _sequenciaReferencia, separate from SequenciReferencia above.
        /// </summary>
        public string SequenciaReferencia { get { return _sequenciaReferencia; } set { _sequenciaReferencia = value; } }
        public string Status { get { return _status; } set { _status = value; } }
        public string Empresa { get { return _empresa; } set { _empresa = value; } }
        public string SeqControle { get { return _seqControle; } set { _seqControle = value; } }
    }
}
