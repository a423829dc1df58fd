/*
 * Declares one row of a movement summary exchanged as plain text. All twenty members are
 * read-write strings, including sequence, dates, invoice identifiers, recipient, billing form and
 * every amount.
 */
namespace GalraRex.DominioProblema.Relatorios.ResumoMovimentacoes
{
    public interface IResumoMovimentacaoInterop
    {
        string Sequencia { get; set; }
        string TipoMovimento { get; set; }
        string DataEmissao { get; set; }
        string DataEntrada { get; set; }
        string NumeroNota { get; set; }
        string Modelo { get; set; }
        string Serie { get; set; }
        string ChaveAcesso { get; set; }
        string Destinatario { get; set; }
        string NomeDestinatario { get; set; }
        string FormaFaturamento { get; set; }
        string DescricaoFormaFaturamento { get; set; }
        /// <summary>
        /// Amounts such as ValorICMS and ValorNota are strings, so summing or comparing them
        /// requires parsing first.
        /// </summary>
        string ValorICMS { get; set; }
        string ValorICMSST { get; set; }
        string ValorIPI { get; set; }
        string ValorSeguro { get; set; }
        string ValorProdutos { get; set; }
        string ValorFrete { get; set; }
        string ValorOutros { get; set; }
        string ValorNota { get; set; }
    }
}
