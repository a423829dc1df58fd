/*
 * Carries one bank slip in the program's own shape and can derive its bank-formatted fields
 * through BoletoNet. Each derivation method builds a Banco from CodigoBanco and converts this
 * adapter with UtilitarioAdaptacaoBoletoNet.ObterBoletoNet. It then runs the bank's formatter on
 * that converted object and copies the result back into NossoNumero, LinhaDigitavel or
 * CodigoBarra. Nothing is kept between calls, so each call converts the adapter again. The
 * return-file reader also creates these objects, but it fills them from parsed records and derives
 * nothing.
 */
using System;
using System.Collections.Generic;
using BoletoConector.Adapters;
using BoletoConector.Utilitarios;
using BoletoNet;
using JalteTia.Utilitarios;

namespace BoletoConector.Adapters
{
    public class BoletoAdapter
    {
        public int CodigoBanco { get; set; }
        /// <summary>
        /// Unlike Pagador and Carteira, the constructor does not create this, so it stays null
        /// until assigned.
        /// </summary>
        public BeneficiarioAdapter Beneficiario { get; set; }
        public PagadorAdapter Pagador { get; set; }
        public CarteiraAdapter Carteira { get; set; }
        public string VariacaoCarteira { get; set; }
        public string LinhaDigitavel { get; set; }
        public string CodigoBarra { get; set; }
        /// <summary>
        /// Holds the text form. The CNAB400 reader stores NossoNumeroComDV here and puts the number
        /// parsed as long into SequenciaNossoNumero. The CNAB240 reader leaves SequenciaNossoNumero
        /// at 0 when the text is not numeric.
        /// </summary>
        public string NossoNumero { get; set; }
        public long SequenciaNossoNumero { get; set; }
        public long NumeroControle { get; set; }
        public string NumeroDocumento { get; set; }
        public DateTime DataDocumento { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataProcessamento { get; set; }
        public DateTime DataPagamento { get; set; }
        public string LocalPagamento { get; set; }
        public string DadosPagador { get; set; }
        public string Moeda { get; set; }
        public double QuantidadeMoeda { get; set; }
        public string Especie { get; set; }
        public string Aceite { get; set; }
        public double ValorDocumento { get; set; }
        public int DiasProtesto { get; set; }
        public bool ProtestoDiasUteis { get; set; }
        public double Juros { get; set; }
        public double Multa { get; set; }
        public double Desconto { get; set; }
        public double OutrasDeducoes { get; set; }
        public double OutrosAcrescimos { get; set; }
        public double ValorCobrado { get; set; }
        public bool Alterado { get; set; }
        public bool EmRemessa { get; set; }
        public List<MensagemAdapter> Mensagens { get; set; }
        public string NomeArquivo { get; set; }
        public string CodigoProtesto { get; set; }
        public short ModalidadeCobranca { get; set; }

        public BoletoAdapter()
        {
            // Pagador must exist here because the return-file reader sets Pagador.Nome through a
            // nested initializer, which writes into the existing object instead of creating one.
            Pagador = new PagadorAdapter();
            Carteira = new CarteiraAdapter();
            Mensagens = new List<MensagemAdapter>();
        }

        /// <summary>
        /// Sets only NossoNumero; LinhaDigitavel and CodigoBarra keep their previous values.
        /// </summary>
        public void GerarNossoNumero()
        {
            var banco = new Banco(CodigoBanco);
            var boleto = UtilitarioAdaptacaoBoletoNet.ObterBoletoNet(this);
            banco.FormataNossoNumero(boleto);
            NossoNumero = boleto.NossoNumero;
        }

        public void GerarLinhaDigitavel()
        {
            var banco = new Banco(CodigoBanco);
            var boleto = UtilitarioAdaptacaoBoletoNet.ObterBoletoNet(this);
            banco.FormataLinhaDigitavel(boleto);
            LinhaDigitavel = boleto.CodigoBarra.LinhaDigitavel;
        }

        public void GerarCodigoBarras()
        {
            var banco = new Banco(CodigoBanco);
            var boleto = UtilitarioAdaptacaoBoletoNet.ObterBoletoNet(this);
            banco.FormataCodigoBarra(boleto);
            CodigoBarra = boleto.CodigoBarra.Codigo;
        }

        /// <summary>
        /// Runs barcode, typeable line and slip number formatting on one slip and keeps all three,
        /// as the callers store the nosso número and the typeable line it gives.
        /// </summary>
        public void ConsolidarBoleto()
        {
            // All three formatters run on one converted object, and the three results are read
            // from it only after the last call.
            var banco = new Banco(CodigoBanco);
            var boleto = UtilitarioAdaptacaoBoletoNet.ObterBoletoNet(this);
            banco.FormataCodigoBarra(boleto);
            banco.FormataLinhaDigitavel(boleto);
            banco.FormataNossoNumero(boleto);

            NossoNumero = boleto.NossoNumero;
            LinhaDigitavel = boleto.CodigoBarra.LinhaDigitavel;
            CodigoBarra = boleto.CodigoBarra.Codigo;
        }
    }
}
