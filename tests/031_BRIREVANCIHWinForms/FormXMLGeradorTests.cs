/*
 * Runs the supplier file generator form as a user would. It sets the culture, company and
 * connection, picks a period and one supplier, presses the generate button and compares the CSV
 * files written to the configuration folder with fixed lines. A timer reads and closes the modal
 * message dialogs while the click runs, collecting their texts for the final check. An extra link
 * of the same product to another supplier is inserted first and removed in the finally block,
 * where the culture is also restored.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRIREVAN.CIH_WinForms;
using BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using EnterpriseApplications.Tests.JalteTia;
using EnterpriseApplications.Tests.JalteTia.Apresentacao;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.Utilitarios;
using Xunit;

namespace EnterpriseApplications.Tests.BRIREVANCIHWinForms
{
    public class FormXMLGeradorTests
    {
        /// <summary>
        /// As Program.Main: the company in the principal context, then the form; the period and the
        /// seeded supplier (032's schema.sql) are picked and 'Gerar Relatorios' pressed.
        /// </summary>
        [Fact]
        public void Gerar_relatorios_escreve_os_arquivos_com_as_linhas_do_banco()
        {
            // The prior culture is kept for restoring in finally, since the thread's culture
            // outlives this test.
            CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            IEmpresa empresa = CriadorConceitosEmpresa.CrieEmpresa();
            empresa.CodigoVb6 = "2";
            // Connection 2 and this company are put in the principal context before the form is
            // created.
            ContextoPrincipalTeste.Prepare("2", empresa);
            var mensagens = new List<string>();
            // The success message is a modal dialog: it is read and closed as the user would.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var dialogo in Application.OpenForms.OfType<DialogoMensagemApresentacao>().ToList())
                {
                    mensagens.Add(dialogo.Mensagem);
                    dialogo.Close();
                }
            };
            // Product 90001 is also linked to another supplier: its item is still sold once.
            PesquisaTests.Execute("INSERT INTO fornecedor_produtos (codigo_fornecedor, codigo_produto, codfornecedor) VALUES (90002, '90001', 'OUTRO-001')");
            try
            {
                using (var form = new FormXMLGerador())
                {
                    form.Show();
                    Control.ControlCollection controles = form.Controls;
                    ((SbCalendario)controles["sbCalendarioInicio"]).Value = new DateTime(2016, 12, 1);
                    ((SbCalendario)controles["sbCalendarioFim"]).Value = new DateTime(2016, 12, 31);
                    var fornecedores = (SbComboBox)controles["sbComboBoxFornecedor"];
                    // The supplier is taken from the combo's own data source by code, so
                    // SelectedItem is the very object the list holds.
                    fornecedores.SelectedItem = ((IList<IFornecedor>)fornecedores.DataSource).Single(f => f.Codigo == 90001);
                    // Choosing the supplier fills the code combo, whose selection is checked
                    // before generating.
                    Assert.Equal("2-1234567", ((SbComboBox)controles["sbComboBoxCodigo"]).SelectedItem);

                    // The timer runs only around the click, which returns once the dialogs it
                    // opened have been closed.
                    timer.Start();
                    ((Button)controles["btGerarXML"]).PerformClick();
                    timer.Stop();
                    form.Close();
                }
            }
            finally
            {
                timer.Dispose();
                Thread.CurrentThread.CurrentCulture = cultura;
                // The extra link is removed even on failure, so it does not change later runs.
                PesquisaTests.Execute("DELETE FROM fornecedor_produtos WHERE codigo_fornecedor = 90002");
            }

            Assert.Contains(mensagens, m => m.Contains("Os Arquivos Foram Gerados com Sucesso!"));
            // Files are read only after the form is disposed and the state restored; each line
            // must match field for field, fixed widths and zero padding included.
            string[] sellOut = File.ReadAllLines(Path.Combine(UtilitarioSistema.PastaConfiguracao, "SabreSellOut.csv"));
            Assert.Equal(new[]
            {
                "1234567   ;0000090001;0000090001;     ;VE;Carlos                        ;0000001501;20161202;MAT-001           ;0000000100000;CT ;000000000002500;000000000012000;000000000000000;000000000002500;001;V;2;          ;BRN506",
                "1234567   ;0000090001;0000090001;     ;VE;Carlos                        ;0000001501;20161202;MAT-002           ;0000000020000;CT ;000000000003980;000000000125000;000000000000000;000000000003980;001;V;2;          ;BRN506"
            }, sellOut);
            // The customer of the sell-out lines, registered in the period: flagged 'I', terms 60D.
            string cliente = File.ReadAllLines(Path.Combine(UtilitarioSistema.PastaConfiguracao, "SabreIndirectCustomer.csv")).Single();
            Assert.StartsWith("1234567   ;0000090001;12345678000190    ;Mercado Bom Preço", cliente);
            Assert.Contains(";991231;I;0;compras@bompreco.example", cliente);
            Assert.Contains(";99999999;60D ;Ana", cliente);
        }
    }
}
