/*
 * Holds one return occurrence: its code, description and dates, the amounts charged, discounted
 * and paid, and the slip or payment it refers to. With no constructor, Boleto and Pagamento stay
 * null unless set, and unset dates are DateTime.MinValue.
 */
using System;

namespace MivoZa.DominioProblema.Entidades
{
    public class RetornoCobranca
    {
        public Boleto Boleto { get; set; }
        public int CodigoOcorrencia { get; set; }
        public string DescricaoOcorrencia { get; set; }
        public DateTime DataOcorrencia { get; set; }
        public DateTime DataLiquidacao { get; set; }
        public DateTime DataCredito { get; set; }
        public double ValorDespesas { get; set; }
        public double ValorOutrasDespesas { get; set; }
        public double ValorAbatimento { get; set; }
        public double ValorDescontos { get; set; }
        public double ValorJurosMulta { get; set; }
        public double ValorTaxas { get; set; }
        public double ValorPago { get; set; }
        public double ValorTitulo { get; set; }
        public double ValorOutrosCreditos { get; set; }
		public Pagamento Pagamento { get; set; }
	}
}
