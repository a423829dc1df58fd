/*
 * Holds the same twenty fields as ResumoMovimentacao, but every value is a string, including the
 * sequence, codes and amounts; neither class converts to or from the other.
 */
namespace GalraRex.DominioProblema.Relatorios.ResumoMovimentacoes {
    public class ResumoMovimentacaoInterop : IResumoMovimentacaoInterop {
        // Propriedades
        public string Sequencia { get; set; }
        public string TipoMovimento { get; set; }
        public string DataEmissao { get; set; }
        public string DataEntrada { get; set; }
        public string NumeroNota { get; set; }
        public string Modelo { get; set; }
        public string Serie { get; set; }
        public string ChaveAcesso { get; set; }
        public string Destinatario { get; set; }
        public string NomeDestinatario { get; set; }
        public string FormaFaturamento { get; set; }
        public string DescricaoFormaFaturamento { get; set; }
        /// <summary>
        /// Amounts are text here; nothing parses them, so summing rows needs a conversion first.
        /// </summary>
        public string ValorICMS { get; set; }
        public string ValorICMSST { get; set; }
        public string ValorIPI { get; set; }
        public string ValorSeguro { get; set; }
        public string ValorProdutos { get; set; }
        public string ValorFrete { get; set; }
        public string ValorOutros { get; set; }
        public string ValorNota { get; set; }
    }
}
