/*
 * Typed row of the Resumo de Movimentações report: sequence, movement type, emission and entry
 * dates as text, note number, model, series, access key, recipient code and name, billing form
 * code and description.
 */
namespace GalraRex.DominioProblema.Relatorios.ResumoMovimentacoes {
    public class ResumoMovimentacao {
        public long Sequencia { get; set; }
        public string TipoMovimento { get; set; }
        public string DataEmissao { get; set; }
        public string DataEntrada { get; set; }
        public long NumeroNota { get; set; }
        public string Modelo { get; set; }
        public string Serie { get; set; }
        public string ChaveAcesso { get; set; }
        public long Destinatario { get; set; }
        public string NomeDestinatario { get; set; }
        public long FormaFaturamento { get; set; }
        public string DescricaoFormaFaturamento { get; set; }
        /// <summary>
        /// ICMS, ICMS ST, IPI, insurance, products, freight, other and note total are kept as
        /// separate doubles; the class computes none of them from the others.
        /// </summary>
        public double ValorICMS { get; set; }
        public double ValorICMSST { get; set; }
        public double ValorIPI { get; set; }
        public double ValorSeguro { get; set; }
        public double ValorProdutos { get; set; }
        public double ValorFrete { get; set; }
        public double ValorOutros { get; set; }
        public double ValorNota { get; set; }
    }
}
