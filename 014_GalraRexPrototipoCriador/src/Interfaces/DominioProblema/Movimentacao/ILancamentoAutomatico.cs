using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao
{
    /// <summary>
    /// Stock lot entry created automatically.
    /// </summary>
    public interface ILancamentoAutomatico
    {
        /// <summary>
        /// Identificador do lote
        /// </summary>
        Int32 identificadorLote { set; get; }

        Int32 codigoFornecedor { set; get; }
        Int32 codigoCliente { set; get; }

        /// <summary>
        /// Numero do pedido de origem
        /// </summary>
        Int32 numeroPedido { set; get; }

        /// <summary>
        /// referencia do produto
        /// </summary>
        string codigoProduto { set; get; }

        /// <summary>
        /// Lot number, kept as text.
        /// </summary>
        String numeroLote { set; get; }

        Int32 sequencia { set; get; }

        DateTime dataVencimento { set; get; }

        DateTime dataFabricacao { set; get; }

        /// <summary>
        /// Quantities are floats, so amounts may be rounded; the current quantity follows the
        /// entries and outputs.
        /// </summary>
        float quantidadeEntrada { set; get; }

        float quantidadeSaida { set; get; }

        float quantidadeAtual { set; get; }

        Int32 codigoUsuario { set; get; }

        DateTime dataEmissao { set; get; }

        /// <summary>
        /// Issue time, kept as text apart from the date.
        /// </summary>
        string horaEmissao { set; get; }

        /// <summary>
        /// Lot state, kept as text.
        /// </summary>
        String status { set; get; }

        float quantidadeDaNota { set; get; }

        /// <summary>
        /// Sequence of the lot, separate from the internal control below.
        /// </summary>
        int loteSequencia { set; get; }

        /// <summary>
        /// Sequence of the reference within the lot.
        /// </summary>
        Int32 sequenciReferencia { set; get; }

        /// <summary>
        /// Preco para venda
        /// </summary>
        float precoConsumidor { set; get; }

        /// <summary>
        /// Empresa a qual pertence o lote
        /// </summary>
        Int32 Empresa { set; get; }

        /// <summary>
        /// Controle de sequencia de cada seq interna
        /// </summary>
        int seqControle { set; get; }
    }
}
