/*
 * Carries the fields of one bank slip: its configuration, the financial title it bills, the payer,
 * the printed numbers and dates, the protest settings, the amounts and the messages. It has no
 * behaviour of its own and is filled and read by other code. The constructor creates the payer,
 * the title and an empty message list so these can be used at once, while Configuracao and Retorno
 * start as null.
 */
using System;
using System.Collections.Generic;
using GalraRex.DominioProblema.Financeiro;
using GalraRex.DominioProblema.Papel;
using JalteTia.DominioProblema;

namespace MivoZa.DominioProblema.Entidades
{
	public class Boleto
	{
		public long Codigo { get; set; }
		public ConfiguracaoBoleto Configuracao { get; set; }
		public TituloFinanceiro Titulo { get; set; }
		public Cliente Pagador { get; set; }
		public int CodigoBanco { get; set; }
		public int Carteira { get; set; }
		public string LinhaDigitavel { get; set; }
		public string NossoNumero { get; set; }
		public long SequenciaNossoNumero { get; set; }
		public string NumeroDocumento { get; set; }
		public DateTime DataDocumento { get; set; }
		public DateTime DataVencimento { get; set; }
		public DateTime DataProcessamento { get; set; }
		public string CodigoBeneficiario { get; set; }
		public string NomeBeneficiario { get; set; }
		public string LocalPagamento { get; set; }
		public string DadosPagador { get; set; }
		public int DiasProtesto { get; set; }
		public bool ProtestoDiasUteis { get; set; }
		public string Moeda { get; set; }
		public double QuantidadeMoeda { get; set; }
		public string Especie { get; set; }
		public string Aceite { get; set; }
		/// <summary>
		/// Amounts are plain double values, and nothing in this class derives ValorCobrado from the
		/// document value and the adjustments; it is set like any other field.
		/// </summary>
		public double ValorDocumento { get; set; }
		public double Desconto { get; set; }
		public double Multa { get; set; }
		public double Juros { get; set; }
		public double OutrasDeducoes { get; set; }
		public double OutrosAcrescimos { get; set; }
		public double ValorCobrado { get; set; }
		public bool Substituido { get; set; }
		public List<MensagemBoleto> Mensagens { get; set; }
		public string NomeArquivo { get; set; }
		public short CodigoModalidade { get; set; }

		public int CodigoProtesto { get; set; }

		public Retorno Retorno { get; set; }

		public Boleto()
		{
			Pagador = new Cliente();
			Titulo = new TituloFinanceiro();
			Mensagens = new List<MensagemBoleto>();
		}
	}
}
