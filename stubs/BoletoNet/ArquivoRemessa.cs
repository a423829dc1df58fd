// Stand-in for BoletoNet.ArquivoRemessa: writes a remittance file. CNAB 240 follows FEBRABAN's
// layout (file header, batch header, segments P, Q and, with a fine, R, batch and file trailers)
// for every bank; CNAB 400 follows Bradesco's layout. Other layouts are refused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using static BoletoNet.Modulos;

namespace BoletoNet
{
    public enum TipoArquivo
    {
        CNAB240,
        CNAB400,
        CBR643,
        Outro
    }

    public class ArquivoRemessa
    {
        public ArquivoRemessa(TipoArquivo tipoArquivo)
        {
            TipoArquivo = tipoArquivo;
        }

        public TipoArquivo TipoArquivo { get; private set; }

        /// <summary>
        /// Writes every slip to the stream and closes it. numeroConvenio "0" or empty takes the
        /// beneficiary's agreement (or code); numeroArquivoRemessa is the file's sequence number.
        /// </summary>
        public void GerarArquivoRemessa(string numeroConvenio, Banco banco, Cedente cedente, Boletos boletos, Stream arquivo, int numeroArquivoRemessa, string versaoLayout)
        {
            List<string> linhas;
            // BoletoNet itself hands the header, detail and trailer records to the bank's own
            // remittance code and writes CNAB 400 for several banks, so output from this stub says
            // nothing about what the real library produces for a given bank; here the layout
            // depends only on TipoArquivo and, for CNAB 400, on banco.Codigo, and a CNAB 400
            // request for any bank other than 237 ends in NotSupportedException before anything is
            // written to the stream.
            if (TipoArquivo == TipoArquivo.CNAB240)
                linhas = Cnab240(numeroConvenio, banco, cedente, boletos, numeroArquivoRemessa, versaoLayout);
            else if (TipoArquivo == TipoArquivo.CNAB400 && banco.Codigo == 237)
                linhas = Cnab400Bradesco(cedente, boletos, numeroArquivoRemessa);
            else
                throw new NotSupportedException("Remessa " + TipoArquivo + " do banco " + banco.Codigo + " não implementada.");

            using (var escritor = new StreamWriter(arquivo, Encoding.ASCII))
            {
                escritor.NewLine = "\r\n";
                foreach (var linha in linhas)
                    escritor.WriteLine(linha);
            }
        }

        /// <summary>A fixed-width record; Set takes 1-based inclusive positions as the layouts give them.</summary>
        private class Registro
        {
            private readonly char[] posicoes;
            public Registro(int tamanho) { posicoes = Enumerable.Repeat(' ', tamanho).ToArray(); }

            public Registro Set(int inicio, int fim, string valor)
            {
                if (valor.Length != fim - inicio + 1)
                    throw new ArgumentException("Campo " + inicio + "-" + fim + " com " + valor.Length + " posições.");
                valor.CopyTo(0, posicoes, inicio - 1, valor.Length);
                return this;
            }

            public override string ToString() { return new string(posicoes); }
        }

        private static string TipoInscricao(string cpfCnpj)
        {
            return Digitos(cpfCnpj).Length > 11 ? "2" : "1";
        }

        private static string Convenio(string numeroConvenio, Cedente cedente)
        {
            if (!string.IsNullOrEmpty(numeroConvenio) && numeroConvenio != "0")
                return numeroConvenio;
            return cedente.Convenio > 0 ? cedente.Convenio.ToString() : cedente.Codigo;
        }

        private static string EnderecoCompleto(Endereco endereco)
        {
            return (endereco.End + " " + endereco.Numero + " " + endereco.Complemento).Trim();
        }

        private static bool Protestar(Boleto boleto)
        {
            return new CodigoProtesto_BancoPadrao().VerificarSeECodigoProtestar(LerInteiro(boleto.CodigoProtesto ?? "")) && LerInteiro(boleto.NumeroDias ?? "") > 0;
        }

        private List<string> Cnab240(string numeroConvenio, Banco banco, Cedente cedente, Boletos boletos, int numeroArquivo, string versaoLayout)
        {
            var agora = DateTime.Now;
            string codigoBanco = Num(banco.Codigo, 3);
            string convenio = Alfa(Convenio(numeroConvenio, cedente), 20);
            var conta = cedente.ContaBancaria;
            var linhas = new List<string>();

            linhas.Add(new Registro(240).Set(1, 3, codigoBanco).Set(4, 7, "0000").Set(8, 8, "0")
                .Set(18, 18, TipoInscricao(cedente.CPFCNPJ)).Set(19, 32, Num(cedente.CPFCNPJ, 14)).Set(33, 52, convenio)
                .Set(53, 57, Num(conta.Agencia, 5)).Set(58, 58, Alfa(conta.DigitoAgencia, 1)).Set(59, 70, Num(conta.Conta, 12))
                .Set(71, 71, Alfa(conta.DigitoConta, 1)).Set(73, 102, Alfa(cedente.Nome, 30)).Set(103, 132, Alfa(banco.Nome, 30))
                .Set(143, 143, "1").Set(144, 151, Data(agora, "ddMMyyyy")).Set(152, 157, Data(agora, "HHmmss"))
                .Set(158, 163, Num(numeroArquivo, 6)).Set(164, 166, Num(string.IsNullOrEmpty(versaoLayout) ? "101" : versaoLayout, 3))
                .Set(167, 171, "00000").ToString());

            linhas.Add(new Registro(240).Set(1, 3, codigoBanco).Set(4, 7, "0001").Set(8, 8, "1").Set(9, 9, "R").Set(10, 11, "01")
                .Set(14, 16, "060").Set(18, 18, TipoInscricao(cedente.CPFCNPJ)).Set(19, 33, Num(cedente.CPFCNPJ, 15)).Set(34, 53, convenio)
                .Set(54, 58, Num(conta.Agencia, 5)).Set(59, 59, Alfa(conta.DigitoAgencia, 1)).Set(60, 71, Num(conta.Conta, 12))
                .Set(72, 72, Alfa(conta.DigitoConta, 1)).Set(74, 103, Alfa(cedente.Nome, 30)).Set(184, 191, Num(numeroArquivo, 8))
                .Set(192, 199, Data(agora, "ddMMyyyy")).Set(200, 207, "00000000").ToString());

            int sequencia = 0;
            foreach (var boleto in boletos)
            {
                string movimento = Num(boleto.Remessa == null ? "01" : boleto.Remessa.CodigoOcorrencia, 2);
                Func<string, Registro> segmento = letra => new Registro(240).Set(1, 3, codigoBanco).Set(4, 7, "0001").Set(8, 8, "3")
                    .Set(9, 13, Num(++sequencia, 5)).Set(14, 14, letra).Set(16, 17, movimento);
                bool juros = boleto.JurosMora > 0;
                bool protestar = Protestar(boleto);

                linhas.Add(segmento("P").Set(18, 22, Num(conta.Agencia, 5)).Set(23, 23, Alfa(conta.DigitoAgencia, 1))
                    .Set(24, 35, Num(conta.Conta, 12)).Set(36, 36, Alfa(conta.DigitoConta, 1))
                    .Set(38, 57, Alfa(banco.Leiaute.NossoNumeroComDigito(boleto), 20)).Set(58, 58, "1").Set(59, 59, "1")
                    .Set(60, 60, Num(boleto.Remessa == null ? "1" : boleto.Remessa.TipoDocumento, 1)).Set(61, 61, "2").Set(62, 62, "2")
                    .Set(63, 77, Alfa(boleto.NumeroDocumento, 15)).Set(78, 85, Data(boleto.DataVencimento, "ddMMyyyy"))
                    .Set(86, 100, Valor(boleto.ValorBoleto, 15)).Set(101, 105, "00000")
                    .Set(107, 108, Num(boleto.EspecieDocumento == null ? "2" : boleto.EspecieDocumento.Codigo, 2))
                    .Set(109, 109, (boleto.Aceite ?? "N").StartsWith("S") || (boleto.Aceite ?? "N").StartsWith("A") ? "A" : "N")
                    .Set(110, 117, Data(boleto.DataDocumento, "ddMMyyyy"))
                    .Set(118, 118, juros ? "1" : "3").Set(119, 126, juros ? Data(boleto.DataVencimento.AddDays(1), "ddMMyyyy") : "00000000")
                    .Set(127, 141, Valor(boleto.JurosMora, 15)).Set(142, 142, boleto.ValorDesconto > 0 ? "1" : "0")
                    .Set(143, 150, boleto.ValorDesconto > 0 ? Data(boleto.DataDesconto, "ddMMyyyy") : "00000000")
                    .Set(151, 165, Valor(boleto.ValorDesconto, 15)).Set(166, 180, Valor(0, 15)).Set(181, 195, Valor(0, 15))
                    .Set(196, 220, Alfa(boleto.NumeroControle, 25)).Set(221, 221, protestar ? Num(boleto.CodigoProtesto, 1) : "3")
                    .Set(222, 223, protestar ? Num(boleto.NumeroDias, 2) : "00").Set(224, 224, "2").Set(225, 227, "000")
                    .Set(228, 229, "09").Set(230, 239, "0000000000").ToString());

                var sacado = boleto.Sacado;
                string cep = Num(sacado.Endereco.CEP, 8);
                linhas.Add(segmento("Q").Set(18, 18, TipoInscricao(sacado.CPFCNPJ)).Set(19, 33, Num(sacado.CPFCNPJ, 15))
                    .Set(34, 73, Alfa(sacado.Nome, 40)).Set(74, 113, Alfa(EnderecoCompleto(sacado.Endereco), 40))
                    .Set(114, 128, Alfa(sacado.Endereco.Bairro, 15)).Set(129, 133, cep.Substring(0, 5)).Set(134, 136, cep.Substring(5))
                    .Set(137, 151, Alfa(sacado.Endereco.Cidade, 15)).Set(152, 153, Alfa(sacado.Endereco.UF, 2))
                    .Set(154, 154, "0").Set(155, 169, Num(0, 15)).Set(210, 212, "000").ToString());

                if (boleto.PercMulta > 0)
                    linhas.Add(segmento("R").Set(18, 18, "0").Set(19, 26, "00000000").Set(27, 41, Valor(0, 15)).Set(42, 42, "0")
                        .Set(43, 50, "00000000").Set(51, 65, Valor(0, 15)).Set(66, 66, "2")
                        .Set(67, 74, Data(boleto.DataVencimento.AddDays(1), "ddMMyyyy")).Set(75, 89, Valor(boleto.PercMulta, 15)).ToString());
            }

            linhas.Add(new Registro(240).Set(1, 3, codigoBanco).Set(4, 7, "0001").Set(8, 8, "5").Set(18, 23, Num(sequencia + 2, 6))
                .Set(24, 29, Num(boletos.Count, 6)).Set(30, 46, Valor(boletos.Sum(b => b.ValorBoleto), 17))
                .Set(47, 115, new string('0', 69)).ToString());
            linhas.Add(new Registro(240).Set(1, 3, codigoBanco).Set(4, 7, "9999").Set(8, 8, "9").Set(18, 23, "000001")
                .Set(24, 29, Num(linhas.Count + 1, 6)).Set(30, 35, "000000").ToString());
            return linhas;
        }

        private List<string> Cnab400Bradesco(Cedente cedente, Boletos boletos, int numeroArquivo)
        {
            var conta = cedente.ContaBancaria;
            var linhas = new List<string>();
            linhas.Add(new Registro(400).Set(1, 1, "0").Set(2, 2, "1").Set(3, 9, "REMESSA").Set(10, 11, "01")
                .Set(12, 26, Alfa("COBRANCA", 15)).Set(27, 46, Num(cedente.Codigo, 20)).Set(47, 76, Alfa(cedente.Nome, 30))
                .Set(77, 79, "237").Set(80, 94, Alfa("BRADESCO", 15)).Set(95, 100, Data(DateTime.Now, "ddMMyy"))
                .Set(109, 110, "MX").Set(111, 117, Num(numeroArquivo, 7)).Set(395, 400, Num(1, 6)).ToString());

            var banco = new Banco(237);
            foreach (var boleto in boletos)
            {
                string nossoNumero = banco.Leiaute.NossoNumeroComDigito(boleto);
                var sacado = boleto.Sacado;
                string cep = Num(sacado.Endereco.CEP, 8);
                bool protestar = Protestar(boleto);
                linhas.Add(new Registro(400).Set(1, 1, "1").Set(2, 20, new string('0', 19))
                    .Set(21, 37, "0" + Num(boleto.Carteira, 3) + Num(conta.Agencia, 5) + Num(conta.Conta, 7) + Num(conta.DigitoConta, 1))
                    .Set(38, 62, Alfa(boleto.NumeroControle, 25)).Set(63, 65, "000").Set(66, 66, boleto.PercMulta > 0 ? "2" : "0")
                    .Set(67, 70, Valor(boleto.PercMulta, 4)).Set(71, 81, nossoNumero.Substring(0, 11)).Set(82, 82, nossoNumero.Substring(11))
                    .Set(83, 92, Num(0, 10)).Set(93, 93, "2").Set(94, 94, "N").Set(106, 106, "2")
                    .Set(109, 110, Num(boleto.Remessa == null ? "01" : boleto.Remessa.CodigoOcorrencia, 2))
                    .Set(111, 120, Alfa(boleto.NumeroDocumento, 10)).Set(121, 126, Data(boleto.DataVencimento, "ddMMyy"))
                    .Set(127, 139, Valor(boleto.ValorBoleto, 13)).Set(140, 142, "000").Set(143, 147, "00000")
                    .Set(148, 149, Num(boleto.EspecieDocumento == null ? "2" : boleto.EspecieDocumento.Codigo, 2)).Set(150, 150, "N")
                    .Set(151, 156, Data(boleto.DataDocumento, "ddMMyy")).Set(157, 158, protestar ? "06" : "00")
                    .Set(159, 160, protestar ? Num(boleto.NumeroDias, 2) : "00").Set(161, 173, Valor(boleto.JurosMora, 13))
                    .Set(174, 179, boleto.ValorDesconto > 0 ? Data(boleto.DataDesconto, "ddMMyy") : "000000")
                    .Set(180, 192, Valor(boleto.ValorDesconto, 13)).Set(193, 205, Valor(0, 13)).Set(206, 218, Valor(0, 13))
                    .Set(219, 220, "0" + TipoInscricao(sacado.CPFCNPJ)).Set(221, 234, Num(sacado.CPFCNPJ, 14))
                    .Set(235, 274, Alfa(sacado.Nome, 40)).Set(275, 314, Alfa(EnderecoCompleto(sacado.Endereco), 40))
                    .Set(327, 331, cep.Substring(0, 5)).Set(332, 334, cep.Substring(5)).Set(395, 400, Num(linhas.Count + 1, 6)).ToString());
            }
            linhas.Add(new Registro(400).Set(1, 1, "9").Set(395, 400, Num(linhas.Count + 1, 6)).ToString());
            return linhas;
        }
    }
}
