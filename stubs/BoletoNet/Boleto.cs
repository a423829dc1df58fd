// Stand-in for BoletoNet.Boleto: the data of one bank slip, as 003 fills it; the bank (Banco)
// turns it into the nosso número, barcode and typeable line.
using System;
using System.Collections.Generic;

namespace BoletoNet
{
    public class Boleto
    {
        public Boleto()
        {
            ContaBancaria = new ContaBancaria();
            CodigoBarra = new CodigoBarra();
            Demonstrativos = new List<DemonstrativoValoresBoleto.GrupoDemonstrativo>();
            Instrucoes = new Instrucoes();
            Moeda = 9;
            QuantidadeMoeda = 1;
        }

        public Banco Banco { get; set; }
        public Cedente Cedente { get; set; }
        public Sacado Sacado { get; set; }
        public ContaBancaria ContaBancaria { get; set; }
        public CodigoBarra CodigoBarra { get; set; }
        public EspecieDocumento EspecieDocumento { get; set; }
        public Remessa Remessa { get; set; }
        public Instrucoes Instrucoes { get; set; }
        public List<DemonstrativoValoresBoleto.GrupoDemonstrativo> Demonstrativos { get; set; }

        public string NumeroControle { get; set; }
        public string NumeroDocumento { get; set; }
        /// <summary>The sequence given by the caller; FormataNossoNumero replaces it by the bank's
        /// nosso número with its check digit.</summary>
        public string NossoNumero { get; set; }
        public string Carteira { get; set; }
        public string VariacaoCarteira { get; set; }
        public string TipoModalidade { get; set; }
        public short ModalidadeCobranca { get; set; }
        public int NumeroParcela { get; set; }
        public string LocalPagamento { get; set; }
        public string Aceite { get; set; }
        /// <summary>Currency code of the barcode: 9 is the Real.</summary>
        public int Moeda { get; set; }
        public int QuantidadeMoeda { get; set; }

        public DateTime DataDocumento { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataProcessamento { get; set; }
        public DateTime DataDesconto { get; set; }

        public decimal ValorBoleto { get; set; }
        public decimal ValorDesconto { get; set; }
        public string CodJurosMora { get; set; }
        public decimal PercJurosMora { get; set; }
        public decimal JurosMora { get; set; }
        public decimal PercMulta { get; set; }

        public string NumeroDias { get; set; }
        public string CodigoProtesto { get; set; }
        public bool Alterado { get; set; }
        public bool EmRemessa { get; set; }

        /// <summary>
        /// Throws when the slip lacks what its barcode and printout need: bank, beneficiary, payer,
        /// due date and a non-negative amount.
        /// </summary>
        public void Valida()
        {
            if (Banco == null)
                throw new InvalidOperationException("Boleto sem banco.");
            if (Cedente == null || string.IsNullOrEmpty(Cedente.Nome))
                throw new InvalidOperationException("Boleto sem beneficiário.");
            if (Sacado == null || string.IsNullOrEmpty(Sacado.Nome))
                throw new InvalidOperationException("Boleto sem pagador.");
            if (DataVencimento == DateTime.MinValue)
                throw new InvalidOperationException("Boleto sem data de vencimento.");
            if (ValorBoleto < 0)
                throw new InvalidOperationException("Valor do boleto negativo.");
            if (string.IsNullOrEmpty(NossoNumero))
                throw new InvalidOperationException("Boleto sem nosso número.");
        }
    }
}
