/*
 * Carries one payment to be sent in a payment remittance: the document, the beneficiary and its
 * configuration, the amounts and dates, slip data such as NossoNumero and LinhaDigitavel, and the
 * payee with its account and address. There is no constructor, so ConfiguracaoPagamento and
 * Favorecido start as null until set.
 */
using System;
using MivoZa.DominioProblema.Enumeradores;

namespace MivoZa.DominioProblema.Entidades
{
    public class Pagamento
    {
        public long Codigo { get; set; }
        public string NumeroDocumento { get; set; }
		  public long CodigoBeneficiario { get; set; }
        public string NomeBeneficiario { get; set; }
        public ConfiguracaoPagamento ConfiguracaoPagamento { get; set; }
        public double ValorTitulo { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataEmissao { get; set; }
        public double Desconto { get; set; }
        public double Acrescimo { get; set; }
        public DateTime DataPagamento { get; set; }
		public double QuantidadeMoeda { get; set; }
		public string NossoNumero { get; set; }
		public long TipoDocumeto { get; set; }
        public string NomeDocumento { get; set; }
        public string TipoMovimento { get; set; }
		public string  CpfCnpj { get; set; }
		public string LinhaDigitavel { get; set; }
		public string Espcie { get; set; }
		public string Moeda { get; set; }
		public double Multa { get; set; }
		public string NomeArquivo { get; set; }
		public long Empresa { get; set; }
		public string Segmento { get; set; }
		/// <summary>
		/// TipoPessoa defaults to NaoDefinida, the enum's zero value.
		/// </summary>
		public ETipoDefinicaoPessoa TipoPessoa { get; set; }
		public Favorecido Favorecido { get; set; }
    }
}
