/*
 * Builds bank payment slips through the adapters from one shared set of beneficiary and payer
 * data, then checks what the connector makes from them: the consolidated nosso número, bar code
 * and typed line, a PDF per slip, CNAB240 and CNAB400 remittance files, and a parsed CNAB240
 * return. Each test that writes a file gets its own temporary folder, reads the file back and
 * asserts fields by fixed position. Substring indexes are 0-based, so index 157 is column 158 of
 * the layout. The return test builds its input lines with Registro240, which takes 1-based
 * columns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BoletoConector.Adapters;
using BoletoConector.Utilitarios;
using Xunit;

namespace EnterpriseApplications.Tests.BoletoConector
{
    public class BoletoConectorTests
    {
        /// <summary>
        /// Fills a slip with fixed document, beneficiary (agency 0057, account 12345-7) and payer
        /// data; only bank, wallet, nosso número sequence, due date and value vary between callers.
        /// Carteira and Pagador are set on objects the adapter already holds, because the
        /// initializer does not create them.
        /// </summary>
        private static BoletoAdapter Boleto(int banco, int carteira, long sequencia, DateTime vencimento, double valor)
        {
            var boleto = new BoletoAdapter
            {
                CodigoBanco = banco, SequenciaNossoNumero = sequencia, NumeroControle = 501, NumeroDocumento = "NF501-1",
                DataDocumento = new DateTime(2024, 12, 2), DataProcessamento = new DateTime(2024, 12, 2), DataVencimento = vencimento,
                ValorDocumento = valor, Moeda = "9", Especie = "DM", Aceite = "N", CodigoProtesto = "3",
                LocalPagamento = "Pagável em qualquer banco", NomeArquivo = "BOLETO NF5011.pdf",
                Beneficiario = new BeneficiarioAdapter
                {
                    CodigoBeneficiario = "123456", DvBeneficiario = "7", Nome = "Loja Exemplo Ltda", CpfCnpj = "11222333000181",
                    CodigoAgencia = "0057", DvAgencia = "0", NumeroContaCorrente = "12345", DvContaCorrente = "7"
                }
            };
            boleto.Carteira.Numero = carteira;
            boleto.Pagador.Nome = "José da Silva";
            boleto.Pagador.CpfCnpj = "12345678909";
            boleto.Pagador.Endereco = new EnderecoAdapter
            {
                Logradouro = "Rua das Flores", Numero = "10", Bairro = "Centro", Cidade = "Curitiba", Uf = "PR", Cep = "80010000", Complemento = ""
            };
            return boleto;
        }

        /// <summary>
        /// A GUID in format N (32 hex digits, no hyphens) gives each call its own folder, so two
        /// tests never read each other's files.
        /// </summary>
        private static string PastaTemporaria()
        {
            var pasta = Path.Combine(Path.GetTempPath(), "boleto-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            return pasta;
        }

        [Fact]
        public void Boleto_consolidado_traz_nosso_numero_codigo_de_barras_e_linha_digitavel_do_banco()
        {
            var boleto = Boleto(341, 109, 12345678, new DateTime(2025, 3, 10), 150.00);
            // ConsolidarBoleto fills NossoNumero, CodigoBarra and LinhaDigitavel together, using
            // the fields set by Boleto.
            boleto.ConsolidarBoleto();

            // Itaú: wallet 109, number 12345678 and its DAC 0, agency 0057, account 12345 and its
            // DAC 7; due-date factor 1016 (the factor restarted at 1000 on 2025-02-22).
            Assert.Equal("123456780", boleto.NossoNumero);
            // The 44 digits split as bank 341, currency 9, general check digit 5, factor 1016,
            // value 0000015000 (150.00 in cents), then the 25-digit free field 109 12345678 0 0057
            // 12345 7 000.
            Assert.Equal("34195101600000150001091234567800057123457000", boleto.CodigoBarra);
            // The typed line regroups the same digits. The first field is bank, currency and the
            // first five free-field digits (10912) with check digit 3; the next ten digits take 6
            // and the last ten take 1; then come the general check digit 5 and the factor plus
            // value.
            Assert.Equal("34191.09123 34567.800056 71234.570001 5 10160000015000", boleto.LinhaDigitavel);
        }

        [Fact]
        public void Nosso_numero_do_Sicoob_devolve_a_sequencia()
        {
            var sicoob = Boleto(756, 1, 45, new DateTime(2024, 12, 20), 89.90);
            sicoob.Beneficiario.CodigoAgencia = "3069";
            sicoob.GerarNossoNumero();
            // Sequence 45 is padded to seven digits, 0000045, and followed by its check digit 3;
            // ObterSequenciaNossoNumero drops the digit and the zeros to give 45 back.
            Assert.Equal("00000453", sicoob.NossoNumero);
            Assert.Equal(45, UtilitarioNossoNumero.ObterSequenciaNossoNumero(756, sicoob.NossoNumero));
        }

        [Fact]
        public void Emissao_padrao_grava_um_pdf_por_boleto_com_a_linha_digitavel()
        {
            var pasta = PastaTemporaria();
            var configuracao = new ConfiguracaoAdapter { CodigoBanco = 341, DiretorioArquivoBoleto = pasta, ReciboPagadorComum = true };

            // The slip list is generated in Lote mode, and the PDF takes its name from the slip's
            // NomeArquivo.
            var retorno = UtilitarioBoleto.EmitirBoletos(new List<BoletoAdapter> { Boleto(341, 109, 12345678, new DateTime(2025, 3, 10), 150.00) },
                configuracao, ETipoGeracaoBoleto.Lote, "", false);

            Assert.True(retorno.Status, retorno.Mensagem);
            // Code page 28591 is ISO-8859-1, which maps each byte to one character, so the binary
            // PDF reads as text without loss and the text operator can be searched for.
            var pdf = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(Path.Combine(pasta, "BOLETO NF5011.pdf")));
            Assert.StartsWith("%PDF-1.4", pdf);
            Assert.Contains("(34191.09123 34567.800056 71234.570001 5 10160000015000) Tj", pdf);
            // An enum value with no member (9) ends in a false Status rather than an exception.
            Assert.False(UtilitarioBoleto.EmitirBoletos(new List<BoletoAdapter>(), configuracao, (ETipoGeracaoBoleto)9, "", false).Status);
        }

        [Fact]
        public void Remessa_CNAB240_tem_cabecalhos_segmentos_P_Q_R_e_trailers_nas_posicoes_FEBRABAN()
        {
            var pasta = PastaTemporaria();
            // Boleto is called with zero values only to take a filled beneficiary; that
            // beneficiary then gets agency 3069 and is shared by both slips and the configuration.
            var beneficiario = Boleto(756, 1, 0, DateTime.MinValue, 0).Beneficiario;
            beneficiario.CodigoAgencia = "3069";
            var configuracao = new ConfiguracaoAdapter
            {
                CodigoBanco = 756, Beneficiario = beneficiario, Carteira = 1, LeiauteRemessa = "CNAB240",
                DiretorioArquivoRemessa = pasta, SequenciaArquivoRemessa = 7, VersaoLayoutArquivoRemessa = "081"
            };
            var comMulta = Boleto(756, 1, 45, new DateTime(2024, 12, 20), 150.00);
            // Only this slip carries a fine, so only it gets a segment R.
            comMulta.Multa = 2;
            var semMulta = Boleto(756, 1, 46, new DateTime(2025, 1, 20), 80.50);
            comMulta.Beneficiario = semMulta.Beneficiario = beneficiario;

            var retorno = UtilitarioBoleto.GerarRemessa(new List<BoletoAdapter> { comMulta, semMulta }, configuracao, "CB0701");

            Assert.True(retorno.Status, retorno.Mensagem);
            var linhas = File.ReadAllLines(Path.Combine(pasta, "CB0701.rem"));
            Assert.All(linhas, l => Assert.Equal(240, l.Length));
            // Column 8 is the record type: 0 for the file header, 1 for the batch header, 3 for
            // each of the five detail segments, 5 for the batch trailer and 9 for the file
            // trailer, nine lines in all.
            Assert.Equal("013333359", string.Concat(linhas.Select(l => l[7])));
            // Column 14 is the segment: P and Q for each slip, and R only after the slip with a
            // fine.
            Assert.Equal("PQRPQ", string.Concat(linhas.Skip(2).Take(5).Select(l => l[13])));
            Assert.Equal("7560000", linhas[0].Substring(0, 7));
            Assert.Equal("11222333000181", linhas[0].Substring(18, 14));
            // Columns 158 to 166 hold the file sequence 7 in six digits, then the layout version
            // 081.
            Assert.Equal("000007081", linhas[0].Substring(157, 9));
            // Nosso número 0000045 plus check digit 3, left-aligned in the 20 columns from 38 and
            // filled with spaces on the right.
            Assert.Equal("00000453            ", linhas[2].Substring(37, 20));
            // Due date as ddMMyyyy, then the value in 15 digits with two implied decimals: 150.00
            // gives 000000000015000.
            Assert.Equal("20122024000000000015000", linhas[2].Substring(77, 23));
            // The payer's name is written in upper case with its accent removed.
            Assert.Equal("JOSE DA SILVA", linhas[3].Substring(33, 40).TrimEnd());
            Assert.Equal("80010000CURITIBA       PR", linhas[3].Substring(128, 25));
            // Columns 66 to 89 of segment R hold fine code 2, the day after the due date, and
            // Multa 2 written as 000000000000200.
            Assert.Equal("2" + "21122024" + "000000000000200", linhas[4].Substring(65, 24));
            Assert.Equal("00000460            ", linhas[5].Substring(37, 20));
            // Batch trailer: 7 records in the batch (header, five segments, trailer), 2 slips, and
            // their sum 150.00 + 80.50 = 230.50 in 17 digits.
            Assert.Equal("000007" + "000002" + "00000000000023050", linhas[7].Substring(17, 29));
            // File trailer: nine records, counting both the file header and the file trailer.
            Assert.Equal("000009", linhas[8].Substring(23, 6));
        }

        [Fact]
        public void Remessa_CNAB400_do_Bradesco_sai_em_400_colunas_e_leiaute_sem_gerador_volta_como_falha()
        {
            var pasta = PastaTemporaria();
            // Bank 237, wallet 9, sequence 45; this beneficiary keeps agency 0057.
            var boleto = Boleto(237, 9, 45, new DateTime(2024, 12, 20), 150.00);
            var configuracao = new ConfiguracaoAdapter
            {
                CodigoBanco = 237, Beneficiario = boleto.Beneficiario, Carteira = 9, LeiauteRemessa = "CNAB400",
                DiretorioArquivoRemessa = pasta, SequenciaArquivoRemessa = 3
            };

            Assert.True(UtilitarioBoleto.GerarRemessa(new List<BoletoAdapter> { boleto }, configuracao, "CB2012").Status);
            var linhas = File.ReadAllLines(Path.Combine(pasta, "CB2012.rem"));
            Assert.All(linhas, l => Assert.Equal(400, l.Length));
            Assert.Equal("01REMESSA01COBRANCA", linhas[0].Substring(0, 19));
            // Wallet 09 and number 45: module 11 (weights 2 to 7) gives the digit 3.
            Assert.Equal("000000000453", linhas[1].Substring(70, 12));
            // Due date as ddMMyy, then the value as 13 digits in cents.
            Assert.Equal("201224" + "0000000015000", linhas[1].Substring(120, 19));
            // With one slip there are three lines, and the last one is the trailer (type 9).
            Assert.Equal('9', linhas[2][0]);
            // The trailer's last six columns hold its own record sequence, 3.
            Assert.Equal("000003", linhas[2].Substring(394, 6));

            // A layout name with no generator gives a false Status rather than an exception.
            configuracao.LeiauteRemessa = "CBR643";
            Assert.False(UtilitarioBoleto.GerarRemessa(new List<BoletoAdapter> { boleto }, configuracao, "CB2013").Status);
        }

        /// <summary>
        /// Builds a line of 240 spaces and writes each value at the 1-based column given before it,
        /// replacing as many characters as the value has, so the length stays 240. Arguments come
        /// in pairs of int column and string value; for example (1, "75600000") fills columns 1 to
        /// 8.
        /// </summary>
        private static string Registro240(params object[] posicaoValor)
        {
            var linha = new StringBuilder(new string(' ', 240));
            for (int i = 0; i < posicaoValor.Length; i += 2)
            {
                var valor = (string)posicaoValor[i + 1];
                linha.Remove((int)posicaoValor[i] - 1, valor.Length).Insert((int)posicaoValor[i] - 1, valor);
            }
            return linha.ToString();
        }

        [Fact]
        public void Retorno_CNAB240_vira_uma_ocorrencia_por_titulo_com_os_valores_do_banco()
        {
            var arquivo = Path.Combine(PastaTemporaria(), "RET.ret");
            // Header, segments T and U of one slip, and a file trailer. In T and U, column 14 is
            // the segment and columns 16-17 hold occurrence code 06. The header holds inscription
            // type 2 with the CNPJ from column 18, agency 03069 with digit 0 from column 53, and
            // account 12345 with digit 7 in 13 columns from 59.
            File.WriteAllLines(arquivo, new[]
            {
                Registro240(1, "75600000", 18, "211222333000181", 53, "030690", 59, "0000000123457", 73, "LOJA EXEMPLO LTDA"),
                Registro240(1, "75600013", 9, "00001T 06", 38, "00000453", 58, "1NF501-1", 74, "20122024000000000015000",
                    106, "501", 149, "JOSE DA SILVA", 199, "000000000000250"),
                Registro240(1, "75600013", 9, "00002U 06", 18, "000000000000310", 78, "000000000015310", 138, "2012202423122024"),
                Registro240(1, "75699999")
            });

            var retorno = UtilitarioRetorno.ObterRetorno(new ConfiguracaoAdapter { CodigoBanco = 756 }, arquivo);

            Assert.True(retorno.Retorno.Status, retorno.Retorno.Mensagem);
            // Segments T and U of the same slip make a single occurrence.
            var ocorrencia = Assert.Single(retorno.Registros);
            // Bank 756 maps occurrence 6 to Liquidacao.
            Assert.Equal(6, ocorrencia.CodigoOcorrencia);
            Assert.Equal(EOcorrencia.Liquidacao, UtilitarioOcorrencia.ObterTipoOcorrencia(756, ocorrencia.CodigoOcorrencia));
            // Segment U holds 153.10 paid from column 78 and 3.10 of interest and fine from column
            // 18.
            Assert.Equal(153.10, ocorrencia.ValorPago);
            Assert.Equal(3.10, ocorrencia.ValorJurosMulta);
            // The tariff comes from column 199 of segment T, 000000000000250, which is 2.50.
            Assert.Equal(2.50, ocorrencia.ValorTaxas);
            // The pair of dates at column 138 of segment U ends with the credit date.
            Assert.Equal(new DateTime(2024, 12, 23), ocorrencia.DataCredito);
            // The nosso número comes from column 38 of T, and the control number 501 from column
            // 106.
            Assert.Equal("00000453", ocorrencia.Boleto.NossoNumero);
            Assert.Equal(501, ocorrencia.Boleto.NumeroControle);
            Assert.Equal("LOJA EXEMPLO LTDA", ocorrencia.Boleto.Beneficiario.Nome);
            // The account read as 0000000123457 comes back without its leading zeros and its digit
            // 7.
            Assert.Equal("12345", ocorrencia.Boleto.Beneficiario.NumeroContaCorrente);
        }
    }
}
