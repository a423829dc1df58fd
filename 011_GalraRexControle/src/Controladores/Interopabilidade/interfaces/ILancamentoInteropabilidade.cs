/*
 * Carries one lot movement record exchanged with the ERP as plain text fields. Every property,
 * including dates, times, quantities and price, is a string, so parsing and formatting fall to
 * whoever fills or reads it.
 */
namespace GalraRex.Controle.Controladores.Interopabilidade.interfaces
{
    /// <summary>
    /// Responsável pelo manipulação dos dados do ERP Classico.
    /// </summary>
    public interface ILancamentoInteropabilidade
    {
        string IdentificadorLote { get; set; }

        string CodigoFornecedor { get; set; }

        string CodigoCliente { get; set; }

        string NumeroPedido { get; set; }

        string CodigoProduto { get; set; }

        string NumeroLote { get; set; }

        string Sequencia { get; set; }

        string DataVencimento { get; set; }

        string DataFabricacao { get; set; }

        /// <summary>
        /// Entry, exit, current and invoice quantities are separate string fields, and nothing here
        /// keeps them consistent with one another.
        /// </summary>
        string QuantidadeEntrada { get; set; }

        string QuantidadeSaida { get; set; }

        string QuantidadeAtual { get; set; }

        string CodigoUsuario { get; set; }

        string DataEmissao { get; set; }

        string HoraEmissao { get; set; }
        
        string Status { get; set; }
        
        string QuantidadeDaNota { get; set; }

        string LoteSequencia { get; set; }

        string SequenciReferencia { get; set; }

        string PrecoConsumidor { get; set; }

        string Empresa { get; set; }
        string SeqControle { get; set; }
    }
}
