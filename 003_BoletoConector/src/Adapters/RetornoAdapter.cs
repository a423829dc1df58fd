/*
 * One event from a bank return file: the occurrence code and text, its dates, the amounts the bank
 * reported, and the slip the event refers to.
 */
using System;

namespace BoletoConector.Adapters
{
    public class RetornoAdapter
    {
        public BoletoAdapter Boleto { get; set; }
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

        public RetornoAdapter()
        {
            // The return-file reader replaces this instance through its object initializer with a
            // slip built from the record.
            Boleto = new BoletoAdapter();
        }
    }
}
