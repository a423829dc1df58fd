/*
 * Runs the slip screens of the billing program end to end, against a local PostgreSQL database and
 * the /tmp directory. Each test inserts a receivable title with a random document number, starts
 * the application with MivoZaTeste.Inicie and drives the screens by their named controls and
 * buttons. It then checks database rows, written files and the message texts raised. The
 * remittance, reprint, report and return tests first generate a slip through GereBoleto, because
 * they locate it by the nosso_numero stored then. The online test first installs a freshly made
 * signing certificate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using EnterpriseApplications.Tests.JalreDex;
using MivoZa.CIH_WinForms;
using MivoZa.CIH_WinForms.Movimentações;
using Npgsql;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace EnterpriseApplications.Tests.MivoZa
{
    /// <summary>
    /// The slip jobs of the menu on the seeded slip setting (Bradesco, CNAB 400, files under
    /// /tmp): each test bills a title of its own, made here for the seeded customer.
    /// </summary>
    public class MovimentacoesTests
    {
        /// <summary>
        /// Each helper opens its own short-lived connection with this string.
        /// </summary>
        private const string Conexao = "Host=localhost;Username=enterprise;Password=enterprise;Database=enterprise";

        private static long NovoTitulo(double valor)
        {
            // The document number is a random value from 910000 to 989999. Every later query finds
            // this test's title by that number.
            long documento = 910000 + new Random().Next(80000);
            using (NpgsqlConnection conexao = new NpgsqlConnection(Conexao))
            {
                conexao.Open();
                // Company 1 matches the company Inicie logs into, and customer 9001 is the seeded
                // customer. The due date is 20 days out, the balance equals the amount, and
                // impresso starts as 'N'.
                NpgsqlCommand comando = new NpgsqlCommand("INSERT INTO duplicata_receber (numero_do_documento, empresa, tipo_de_documento, codigo_do_cliente, nome_do_cliente, " +
                    "data_de_entrada, data_de_emissao, numero_da_duplicata, data_do_vencimento, valor_do_vencimento, saldo, impresso, numero_da_nf) " +
                    "VALUES (@d, 1, 5, 9001, 'CLIENTE BOLETO LTDA', CURRENT_DATE, CURRENT_DATE, @dup, CURRENT_DATE + 20, @v, @v, 'N', @d::text)", conexao);
                comando.Parameters.AddWithValue("d", documento);
                // The duplicate number is the document followed by "-1", which the remittance and
                // report asserts look for.
                comando.Parameters.AddWithValue("dup", documento + "-1");
                comando.Parameters.AddWithValue("v", valor);
                comando.ExecuteNonQuery();
            }
            return documento;
        }

        private static object Escalar(string sql, long documento)
        {
            using (NpgsqlConnection conexao = new NpgsqlConnection(Conexao))
            {
                conexao.Open();
                NpgsqlCommand comando = new NpgsqlCommand(sql, conexao);
                comando.Parameters.AddWithValue("d", documento);
                return comando.ExecuteScalar();
            }
        }

        /// <summary>
        /// Ticks the check box in the first column of the first row the predicate accepts. First
        /// throws if the search did not list the row.
        /// </summary>
        private static void Marque(FormMovimentacaoBoleto tela, Func<DataGridViewRow, bool> linha)
        {
            DataGridView grade = MivoZaTeste.Controle<DataGridView>(tela, "gridBoletos");
            grade.Rows.Cast<DataGridViewRow>().First(linha).Cells[0].Value = true;
        }

        private static FormGeradorBoletos GereBoleto(TelaPrincipal principal, long documento)
        {
            // Configuration code 1 is the seeded slip setting. After the search, the row whose
            // column 1 equals the document is marked.
            FormGeradorBoletos tela = MivoZaTeste.AbraPeloMenu<FormGeradorBoletos>(principal, "Geração de Boletos");
            MivoZaTeste.Controle<TextBox>(tela, "txtCodigoConfiguracao").Text = "1";
            JalreDexTeste.Clique(tela, "bConsultar");
            Marque(tela, l => Convert.ToInt64(l.Cells[1].Value) == documento);
            // The slips are saved and their PDF written, then opened by Process.Start; Mono 6.8
            // finds xdg-open but never runs it for a document, so its "Access denied" is the one
            // message allowed besides success. The screen then searches again, and tells when no
            // title is left to bill.
            string mensagem = JalreDexTeste.Clique(tela, "bGerar").First();
            Assert.Contains(mensagem, new[] { "Boletos gerados com sucesso!", "Access denied" });
            return tela;
        }

        [Fact]
        public void Geracao_de_boletos_grava_o_boleto_e_o_pdf_e_sem_titulo_marcado_avisa()
        {
            long documento = NovoTitulo(150.75);
            using (TelaPrincipal principal = MivoZaTeste.Inicie())
            {
                FormGeradorBoletos tela = MivoZaTeste.AbraPeloMenu<FormGeradorBoletos>(principal, "Geração de Boletos");
                // With nothing marked, Gerar must raise only this warning. The assert compares the
                // whole list of message texts.
                Assert.Equal(new[] { "Selecione os títulos para gerar os boletos!" }, JalreDexTeste.Clique(tela, "bGerar"));
                tela.Close();

                GereBoleto(principal, documento).Close();
                // The PDF is named from the document plus a trailing 1. For example, document
                // 912345 gives "/tmp/BOLETO 9123451.pdf". A real PDF begins with %PDF.
                Assert.StartsWith("%PDF", File.ReadAllText("/tmp/BOLETO " + documento + "1.pdf"));
                // Exactly one slip row must exist for the title, with a non-empty digitable line.
                Assert.Equal(1L, Escalar("SELECT COUNT(*) FROM tb_boleto WHERE fk_titulo = @d AND linha_digitavel <> ''", documento));
                // Generation flips the title's impresso flag from 'N' to 'S'.
                Assert.Equal("S", Escalar("SELECT impresso FROM duplicata_receber WHERE numero_do_documento = @d", documento));
            }
        }
    

        [Fact]
        public void Geracao_de_remessa_escreve_o_arquivo_cnab400_com_o_boleto()
        {
            long documento = NovoTitulo(80.10);
            using (TelaPrincipal principal = MivoZaTeste.Inicie())
            {
                GereBoleto(principal, documento).Close();
                // The nosso_numero is read back because the remittance grid lists slips by it in
                // column 1.
                string nossoNumero = (string)Escalar("SELECT nosso_numero FROM tb_boleto WHERE fk_titulo = @d", documento);
                FormGeradorRemessa tela = MivoZaTeste.AbraPeloMenu<FormGeradorRemessa>(principal, "Geração de Remessa");
                MivoZaTeste.Controle<TextBox>(tela, "txtCodigoConfiguracao").Text = "1";
                JalreDexTeste.Clique(tela, "bConsultar");
                Marque(tela, l => (string)l.Cells[1].Value == nossoNumero);
                Assert.Equal(new[] { "Remessa gerada com sucesso!" }, JalreDexTeste.Clique(tela, "bGerar"));
                tela.Close();

                string arquivo = (string)Escalar("SELECT RM.nome_arquivo FROM tb_remessa_boleto RM JOIN tb_remessa_boleto_item RI ON RI.fk_remessa_boleto = RM.pk_remessa_boleto " +
                    "JOIN tb_boleto B ON B.pk_boleto = RI.fk_boleto WHERE B.fk_titulo = @d", documento);
                // The stored name is used as a prefix, and Single requires exactly one matching
                // file in /tmp.
                string[] linhas = File.ReadAllLines(Directory.GetFiles("/tmp", arquivo + "*").Single());
                // The header must start with 01REMESSA, a detail line with 1, and the last line
                // with 9.
                Assert.StartsWith("01REMESSA", linhas[0]);
                // The detail line must carry the duplicate number and the nosso número without its
                // first character.
                Assert.Contains(linhas, l => l.StartsWith("1") && l.Contains(documento + "-1") && l.Contains(nossoNumero.Substring(1)));
                Assert.StartsWith("9", linhas.Last());
            }
        }

        [Fact]
        public void Reimpressao_trabalha_sobre_os_boletos_gerados()
        {
            long documento = NovoTitulo(42.00);
            using (TelaPrincipal principal = MivoZaTeste.Inicie())
            {
                GereBoleto(principal, documento).Close();
                string nossoNumero = (string)Escalar("SELECT nosso_numero FROM tb_boleto WHERE fk_titulo = @d", documento);
                FormReimpressaoBoletos reimpressao = MivoZaTeste.AbraPeloMenu<FormReimpressaoBoletos>(principal, "Reimpressão de Boletos");
                MivoZaTeste.Controle<TextBox>(reimpressao, "txtCodigoConfiguracao").Text = "1";
                JalreDexTeste.Clique(reimpressao, "bConsultar");
                // The PDF left by generation is deleted, so the check below proves that the
                // reprint wrote it again.
                File.Delete("/tmp/BOLETO " + documento + "1.pdf");
                Marque(reimpressao, l => (string)l.Cells[1].Value == nossoNumero);
                JalreDexTeste.Clique(reimpressao, "bReimprimir");
                Assert.StartsWith("%PDF", File.ReadAllText("/tmp/BOLETO " + documento + "1.pdf"));
                reimpressao.Close();
            }
        }
    

        [Fact]
        public void Relatorio_de_remessa_mostra_a_remessa_com_seus_boletos()
        {
            long documento = NovoTitulo(61.00);
            using (TelaPrincipal principal = MivoZaTeste.Inicie())
            {
                GereBoleto(principal, documento).Close();
                string nossoNumero = (string)Escalar("SELECT nosso_numero FROM tb_boleto WHERE fk_titulo = @d", documento);
                FormGeradorRemessa remessa = MivoZaTeste.AbraPeloMenu<FormGeradorRemessa>(principal, "Geração de Remessa");
                MivoZaTeste.Controle<TextBox>(remessa, "txtCodigoConfiguracao").Text = "1";
                JalreDexTeste.Clique(remessa, "bConsultar");
                Marque(remessa, l => (string)l.Cells[1].Value == nossoNumero);
                JalreDexTeste.Clique(remessa, "bGerar");
                remessa.Close();
                // The remittance key is reached through its item row, so the report grid can be
                // matched by code in column 1.
                long codigoRemessa = (long)Escalar("SELECT RI.fk_remessa_boleto FROM tb_remessa_boleto_item RI JOIN tb_boleto B ON B.pk_boleto = RI.fk_boleto WHERE B.fk_titulo = @d", documento);

                FormRelatorioRemessa tela = MivoZaTeste.AbraPeloMenu<FormRelatorioRemessa>(principal, "Relatório de Remessa");
                MivoZaTeste.Controle<TextBox>(tela, "txtCodigoConfiguracao").Text = "1";
                JalreDexTeste.Clique(tela, "bConsultar");
                Marque(tela, l => Convert.ToInt64(l.Cells[1].Value) == codigoRemessa);
                // The preview shows a table for the remittances and one for their slips.
                List<DataTable> tabelas = null;
                // The preview window comes to this callback. Its grids' data tables are captured
                // and the preview is closed before the remaining asserts.
                IList<string> mostrados = JalreDexTeste.Clique(tela, "bImprimir", noDialogo: previa =>
                {
                    tabelas = JalreDexTeste.Todos<DataGridView>(previa).Select(g => (DataTable)g.DataSource).ToList();
                    previa.Close();
                });
                Assert.Equal(new[] { "Relatório de remessa gerado!" }, mostrados);
                tela.Close();
                // The report holds values as text. The code is its string, 61.00 appears as "61",
                // and the due date is DateTime's default ToString of today plus 20 days.
                Assert.Equal(codigoRemessa.ToString(), tabelas.Single(t => t.TableName == "DTORelatorioRemessa.ListaRemessas").Rows[0]["Codigo"]);
                DataRow boleto = tabelas.Single(t => t.TableName == "DTORelatorioRemessa.ListaRemessas.Boletos").Rows.Cast<DataRow>().Single();
                Assert.Equal(documento + "-1", boleto["Titulo.NumeroDuplicata"]);
                Assert.Equal("CLIENTE BOLETO LTDA", boleto["Pagador.RazaoSocial"]);
                Assert.Equal("61", boleto["ValorDocumento"]);
                Assert.Equal(DateTime.Today.AddDays(20).ToString(), boleto["DataVencimento"]);
            }
        }

        /// <summary>
        /// A self-signed certificate with its key, put in the user's store as the signing
        /// certificate of the seeded slip setting; returns its serial number.
        /// </summary>
        private static string CertificadoDeAssinatura()
        {
            // A 1024-bit RSA key is exported with its private part, then converted into a
            // BouncyCastle key pair for signing.
            RSAParameters parametros = new RSACryptoServiceProvider(1024).ExportParameters(true);
            AsymmetricCipherKeyPair chaves = DotNetUtilities.GetRsaKeyPair(parametros);
            X509V3CertificateGenerator emissor = new X509V3CertificateGenerator();
            // The serial comes from the current ticks, so each run yields a different one.
            emissor.SetSerialNumber(BigInteger.ValueOf(DateTime.Now.Ticks));
            emissor.SetIssuerDN(new X509Name("CN=EMPRESA TESTE"));
            emissor.SetSubjectDN(new X509Name("CN=EMPRESA TESTE"));
            emissor.SetNotBefore(DateTime.Today.AddDays(-1));
            emissor.SetNotAfter(DateTime.Today.AddYears(1));
            emissor.SetPublicKey(chaves.Public);
            // The issuer and subject are the same name and the private key signs the certificate
            // itself. It is valid from yesterday for one year.
            Org.BouncyCastle.X509.X509Certificate assinado = emissor.Generate(new Asn1SignatureFactory("SHA256WithRSA", chaves.Private));
            X509Certificate2 certificado = new X509Certificate2(assinado.GetEncoded());
            // Mono's store finds a certificate's key in the key container named by the hash of its
            // signed part.
            string conteiner = BitConverter.ToString(SHA256.Create().ComputeHash(assinado.GetTbsCertificate())).Replace("-", "");
            RSACryptoServiceProvider chave = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = conteiner });
            chave.ImportParameters(parametros);
            // PersistKeyInCsp keeps the private key in the named container after this object goes
            // away, which is where the store lookup described above finds it.
            chave.PersistKeyInCsp = true;
            X509Store repositorio = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            repositorio.Open(OpenFlags.ReadWrite);
            // The certificate goes into the current user's My store, opened for writing, without
            // the private key; the key stays in the container.
            repositorio.Add(certificado);
            repositorio.Close();
            return certificado.SerialNumber;
        }

        [Fact]
        public void Geracao_online_assina_e_o_servico_do_banco_inalcancavel_e_informado()
        {
            long documento = NovoTitulo(99.90);
            using (NpgsqlConnection conexao = new NpgsqlConnection(Conexao))
            {
                conexao.Open();
                // Slip setting 1 is pointed at the new certificate's serial number before the
                // application starts, so the screen signs with it.
                NpgsqlCommand comando = new NpgsqlCommand("UPDATE tb_configuracao_boleto SET certificado = @c WHERE pk_configuracao_boleto = 1", conexao);
                comando.Parameters.AddWithValue("c", CertificadoDeAssinatura());
                comando.ExecuteNonQuery();
            }
            using (TelaPrincipal principal = MivoZaTeste.Inicie())
            {
                FormGeradorBoletosOnline tela = MivoZaTeste.AbraPeloMenu<FormGeradorBoletosOnline>(principal, "Geração de Boletos Online");
                MivoZaTeste.Controle<TextBox>(tela, "txtCodigoConfiguracao").Text = "1";
                JalreDexTeste.Clique(tela, "bConsultar");
                Marque(tela, l => Convert.ToInt64(l.Cells[1].Value) == documento);
                // The signed slip goes to the bank's service, which the settings (App.config's
                // proxy) send to this machine, where nothing answers. The screen then searches
                // again, and tells when no title is left.
                Assert.Equal("Falha no registro online dos boletos! Erro: Error: ConnectFailure (Connection refused)", JalreDexTeste.Clique(tela, "bGerar").First());
                tela.Close();
            }
        }
    

        /// <summary>
        /// A Bradesco CNAB 400 return file settling (occurrence 06) the slip of this title.
        /// </summary>
        private static string ArquivoRetorno(long documento, string nossoNumero, double valor)
        {
            // The amount in cents, zero-padded to 13 digits: 73.25 becomes 7325, then
            // 0000000007325.
            string valorTexto = ((long)Math.Round(valor * 100)).ToString().PadLeft(13, '0');
            char[] detalhe = new string(' ', 400).ToCharArray();
            // Positions are passed 1-based, as the layout numbers them, and shifted by one into
            // the array. Text is written over the blanks without changing the line's length.
            Action<int, string> poe = (inicio, texto) => texto.CopyTo(0, detalhe, inicio - 1, texto.Length);
            poe(1, "102000000000000191");
            poe(21, "0009012340012345");
            poe(38, documento.ToString());
            poe(71, nossoNumero);
            poe(109, "06");
            // Dates go in as ddMMyy, six characters wide.
            poe(111, DateTime.Today.ToString("ddMMyy"));
            // The duplicate number is padded with spaces to 10 characters.
            poe(117, (documento + "-1").PadRight(10));
            poe(147, DateTime.Today.AddDays(20).ToString("ddMMyy"));
            poe(153, valorTexto);
            poe(254, valorTexto);
            poe(296, DateTime.Today.ToString("ddMMyy"));
            string arquivo = "/tmp/CB" + documento + ".ret";
            // Writes three 400-character lines: a header, the single detail line and a trailer.
            // The path is returned to be typed into the screen.
            File.WriteAllLines(arquivo, new[] { "02RETORNO01COBRANCA".PadRight(400), new string(detalhe), "9".PadRight(400) });
            return arquivo;
        }

        [Fact]
        public void Baixa_de_retorno_le_o_arquivo_do_banco_e_lista_o_titulo_liquidado()
        {
            long documento = NovoTitulo(73.25);
            using (TelaPrincipal principal = MivoZaTeste.Inicie())
            {
                GereBoleto(principal, documento).Close();
                string nossoNumero = (string)Escalar("SELECT nosso_numero FROM tb_boleto WHERE fk_titulo = @d", documento);
                FormBaixaRetorno tela = MivoZaTeste.AbraPeloMenu<FormBaixaRetorno>(principal, "Baixa de Retorno");
                MivoZaTeste.Controle<TextBox>(tela, "txtCodigoConfiguracao").Text = "1";
                MivoZaTeste.Controle<TextBox>(tela, "txtDiretorioArquivo").Text = ArquivoRetorno(documento, nossoNumero, 73.25);
                // Reading the file must raise only the success message.
                Assert.Equal(new[] { "Arquivo lido com sucesso!" }, JalreDexTeste.Clique(tela, "bAbrirArquivo"));
                DataGridViewRow linha = MivoZaTeste.Controle<DataGridView>(tela, "gridBoletos").Rows.Cast<DataGridViewRow>().Single();
                // The title read is listed as "Pendente" in column 2 with its check box in column
                // 1 ticked.
                Assert.Equal("Pendente", linha.Cells[2].Value);
                Assert.Equal(true, linha.Cells[1].Value);
                // The preview shows the returned slips grouped by occurrence.
                List<DataTable> tabelas = null;
                JalreDexTeste.Clique(tela, "bVisualizar", noDialogo: previa =>
                {
                    tabelas = JalreDexTeste.Todos<DataGridView>(previa).Select(g => (DataTable)g.DataSource).ToList();
                    previa.Close();
                });
                DataRow retornado = tabelas.Single(t => t.TableName == "DTORelatorioRetorno.ListaRetornoPorOcorrencia.ListaRetorno").Rows.Cast<DataRow>().Single();
                Assert.Equal(nossoNumero, retornado["Boleto.NossoNumero"]);
                // ValorPago is text with a decimal comma, so 73.25 appears as "73,25".
                Assert.Equal("73,25", retornado["ValorPago"]);

                // The settlement that follows reads the workstation's cash desk from an Access file
                // (MapeadorConexaoMDB, OleDb), which Mono can't open: it is not run here.
                tela.Close();
            }
        }
    }
}
