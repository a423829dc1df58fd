/*
 * Drives the SPED screens without their Gerar buttons. Gere points the layout and output
 * parameters at local folders, switches to the Brazilian culture and fills connection, company,
 * dates and activity on the screen. It then sets the fields the button would set and hands the
 * screen's private controller to a callback. That callback runs the controller in order: create
 * the document, fill the domain, write the file. The single file in a fresh temp folder is
 * returned. Screen, culture and folder are restored or removed whatever happens. One test instead
 * presses the button with nothing chosen and expects one warning.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EnterpriseApplications.Tests.JalteTia;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Enumeradores.DominioProblema;
using JalteTia.Integracao.Contexto;
using JalteTia.Persistencia.Entidades;
using JalteTia.Utilitarios.Parametrizacao;
using SPED.CIH_WinForms;
using SPED.Controle.Interfaces.CIH;
using SPED.PrototipoCriador.Uteis.Enumeradores;
using Xunit;

namespace EnterpriseApplications.Tests.SPED
{
    /// <summary>
    /// Each SPED screen as its user fills it (connection 2, company 2, March 2024) and its own
    /// controller generating the file from the rows 036_SPEDFachadaPersistencia/sql seeds.
    /// </summary>
    public class GeracaoSPEDTests
    {
        private static string Gere(Form tela, Action<object> gere)
        {
            // A new folder per call holds the output, so Single below sees only this run's file.
            string pasta = Path.Combine(Path.GetTempPath(), "sped-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            // Layouts are read from a layouts folder beside the test assembly.
            DefinaParametro("LocalizacaoLayouts", "layouts", Path.Combine(Path.GetDirectoryName(typeof(GeracaoSPEDTests).Assembly.Location), "layouts") + "/");
            DefinaParametro("LocalizacaoSPED", "caminho", pasta + "/");
            // The program formats the SPED numbers and dates in the Brazilian culture.
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            try
            {
                tela.Show();
                var conexoes = (ToolStripComboBox)((ToolStrip)Componente(tela, "toolStrip1")).Items["cbxEmpresa"];
                // Single throws unless exactly one connection prints as 2 and exactly one company
                // starts with '2 - '.
                conexoes.SelectedItem = conexoes.Items.Cast<object>().Single(c => c.ToString() == "2");
                var empresas = (ComboBox)Componente(tela, "cbxEmpresas");
                empresas.SelectedItem = empresas.Items.Cast<object>().Single(e => e.ToString().StartsWith("2 - "));
                ((ISBControle)Componente(tela, "txtDataInicial")).Valor = "01/03/2024";
                ((ISBControle)Componente(tela, "txtDataFinal")).Valor = "31/03/2024";
                ((ISBControle)Componente(tela, "cbxRamoAtividade")).ValorObjeto = ERamoAtividade.PRESTADOR_SERVICOS_OUTROS;
                // What the Gerar button sets before it hands the work to the controller (no branches).
                ((ITelaSped)tela)._identificador = (IdentificadorDadosConexao)conexoes.SelectedItem;
                ((ITelaSped)tela)._identificadorFilial = new List<IdentificadorDadosConexao>();

                // The controller sits in a private field read by reflection; the callback casts it
                // to the interface it needs.
                gere(tela.GetType().GetField("_ctrlSPED", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tela));
                return File.ReadAllText(Directory.GetFiles(pasta).Single());
            }
            finally
            {
                tela.Close();
                Thread.CurrentThread.CurrentCulture = cultura;
                // Deleting recursively removes the generated file along with the folder.
                Directory.Delete(pasta, true);
            }
        }

        private static Control Componente(Form tela, string nome)
        {
            return tela.Controls.Find(nome, true).Single();
        }

        private static void DefinaParametro(string parametro, string valor, string conteudo)
        {
            // Excluir then Adicione replace the value under this key, so repeated calls leave one
            // value.
            var p = ContextoAplicacao.Instancia.DicionarioParametros[parametro];
            GerenteParametrizacao.ExcluirValorParametro(p, valor);
            GerenteParametrizacao.AdicioneValorParametro(p, valor, conteudo, EnumeradorTipoValorParametro.String);
        }

        [Fact]
        public void Tela_SPED_Fiscal_sem_conexao_escolhida_avisa_e_nao_gera()
        {
            ContextoPrincipalTeste.Prepare("2");
            using (var tela = new frmSpedFiscal())
            {
                tela.Show();
                // The button is pressed directly; with no connection chosen, the only dialog text
                // must contain the warning.
                IList<string> avisos = global::EnterpriseApplications.Tests.JalreDex.JalreDexTeste.Clique(tela, "btGerarSped");
                Assert.Contains("Informações inconsistentes!", Assert.Single(avisos));
                tela.Close();
            }
        }

        [Fact]
        public void Tela_SPED_Fiscal_gera_o_arquivo_ICMS_IPI_das_notas_do_periodo()
        {
            ContextoPrincipalTeste.Prepare("2");
            // A fresh screen is passed in, and Gere closes it.
            string sped = Gere(new frmSpedFiscal(), c =>
            {
                var ctrl = (global::SPED.Controle.Interfaces.Controladores.IControladorSPEDICMS)c;
                ctrl.CrieDocumentoSped();
                ctrl.PreenchaDominioSped(ETipoDocumento.ICMS);
                ctrl.GerarArquivoSPEDFiscal();
            });
            // Lines are split on CRLF with empty entries dropped, so the count matches the 9999
            // record's total.
            string[] linhas = sped.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            Assert.StartsWith("|0000|015|0|01032024|31032024|EMPRESA SPED DEMONSTRACAO LTDA|11222333000181|", linhas[0]);
            Assert.Contains("|0150|C3501|CLIENTE SPED COMERCIO LTDA|01058|44555666000181|", sped);
            Assert.Contains("|C100|1|0|C3501|55|00|001|1001|", sped);
            Assert.Contains("|C190|000|5102|17,00|1000,00|1000,00|170,00|", sped);
            // Items are listed for the supplier's invoice only, not for the company's own NF-e.
            Assert.Contains("|C170|1|3501|CAFE TORRADO 500G|25,00000|CX|500,00|", sped);
            Assert.DoesNotContain("|C170|1|3501|CAFE TORRADO 500G|10,00000|", sped);
            // Debits 170 (sale) less credits 35 (purchase) leave 135 to pay.
            Assert.Contains("|E110|170,00|0,00|0,00|0,00|35,00|0,00|0,00|0,00|0,00|135,00|0,00|135,00|0,00|0,00|", sped);
            // The closing record carries the file's line count, itself included.
            Assert.Equal("|9999|" + linhas.Length + "|", linhas.Last());
        }

        [Fact]
        public void Tela_SPED_PisCofins_gera_o_arquivo_das_contribuicoes_do_periodo()
        {
            ContextoPrincipalTeste.Prepare("2");
            string sped = Gere(new frmSpedPisCofins(), c =>
            {
                var ctrl = (global::SPED.Controle.Interfaces.Controladores.IControladorSPEDPisCofins)c;
                ctrl.CrieDocumentoSped();
                // PISCOFINS here matches the PisCofins controller, as ICMS did above.
                ctrl.PreenchaDominioSped(ETipoDocumento.PISCOFINS);
                ctrl.GerarArquivoSPEDFiscal();
            });
            string[] linhas = sped.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            // The header is checked by prefix only, so its later fields are not compared.
            Assert.StartsWith("|0000|006|0|||01032024|31032024|EMPRESA SPED DEMONSTRACAO LTDA|11222333000181|GO|5208707|", linhas[0]);
            Assert.Contains("|0110|2|1|1||", sped);
            Assert.Contains("|C170|2|3502|ACUCAR CRISTAL 1KG|20,00000|CX|400,00|", sped);
            // Cumulative regime: PIS 0,65% and COFINS 3% on the 1000,00 of sales.
            Assert.Contains("|M210|51|1000,00|1000,00|0,00|0,00|1000,00|0,6500|||6,00|", sped);
            Assert.Contains("|M610|51|1000,00|1000,00|0,00|0,00|1000,00|3,0000|||30,00|", sped);
            Assert.Equal("|9999|" + linhas.Length + "|", linhas.Last());
        }
    }
}
