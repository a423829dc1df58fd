/*
 * Drives the optical shop's main window through JalreDexTeste. One test creates a service order,
 * finds it with the order screen's search and deletes it with the Excluir button, then checks the
 * grid and the facade. The other opens the status report for one month and reads the viewer's
 * text. Each test calls PrepareContexto before building the main window. Dialogs are answered by
 * Clique, whose returned list holds the texts of any message boxes raised.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using JalreDex.CIH_WinForms;
using JalreDex.CIH_WinForms.Relatorios;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using Xunit;

namespace EnterpriseApplications.Tests.JalreDex
{
    /// <summary>
    /// A sale's last service order deleted on the order screen, and the status report headed by
    /// the logged company.
    /// </summary>
    public class ExclusaoERelatorioStatusTests
    {
        [Fact]
        public void Excluir_a_ultima_ordem_da_venda_deixa_a_outra_na_grade()
        {
            JalreDexTeste.PrepareContexto();
            IFachadaOrdemServicoPrescricao fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                // A random eight-character suffix gives each run a distinct description; the
                // returned number drives both the search and the cleanup.
                long numero = OrdensServicoTests.NovaOrdemServico(principal, "OS " + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper());
                try
                {
                    CadastroOrdemServicoPrescricao tela = JalreDexTeste.AbraPeloMenu<CadastroOrdemServicoPrescricao>(principal, "Ordem de Serviço");
                    // The search dialog is modal, so it is filled and closed inside the noDialogo
                    // callback; an empty list means no message box appeared.
                    Assert.Empty(JalreDexTeste.Clique(tela, "btnPesquisarOS", null, pesquisa =>
                    {
                        JalreDexTeste.Controle<TextBox>(pesquisa, "txtValor").Text = numero.ToString();
                        JalreDexTeste.Clique(pesquisa, "btnPesquisar");
                        JalreDexTeste.Clique(pesquisa, "btnSelecionar");
                    }));
                    // The sale's orders are 1 and the new one, which is selected, in the last row.
                    Assert.Single(JalreDexTeste.Clique(tela, "btnExcluir", "Sim"));
                    DataGridView grade = JalreDexTeste.Controle<DataGridView>(tela, "grdOrdensServico");
                    Assert.Equal(new[] { "1" }, grade.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)));
                    // A null lookup shows the order is gone through the facade, not only from the
                    // grid.
                    Assert.Null(fachada.ConsultarOrdemServico(numero));
                    tela.Close();
                }
                finally
                {
                    // Cleanup runs even when an assertion fails, and deletes the order only if it
                    // still exists, so a passed test does not delete it twice.
                    if (fachada.ConsultarOrdemServico(numero) != null)
                        fachada.ExcluirOrdemServico(fachada.ConsultarOrdemServico(numero));
                }
            }
        }

        [Fact]
        public void Relatorio_por_status_da_venda_traz_o_nome_da_empresa()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                FrmRelatorioOS tela = JalreDexTeste.AbraPeloMenu<FrmRelatorioOS>(principal, "Ordens de Servicos");
                JalreDexTeste.Controle<DateTimePicker>(tela, "txtDataInicial").Value = new DateTime(2024, 3, 1);
                JalreDexTeste.Controle<DateTimePicker>(tela, "txtDataFinal").Value = new DateTime(2024, 3, 31);
                // Viewers left open earlier are closed so that Single below finds only the one
                // this click opens.
                foreach (VisualizadorRelatorio antigo in Application.OpenForms.OfType<VisualizadorRelatorio>().ToList())
                    antigo.Close();
                Assert.Empty(JalreDexTeste.Clique(tela, "btnVisualizar"));
                VisualizadorRelatorio relatorio = Application.OpenForms.OfType<VisualizadorRelatorio>().Single();
                // Empty entries are kept in the split, so linhas[0] is the report's first line
                // even if it is blank.
                string[] linhas = relatorio.Conteudo.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                relatorio.Close();
                tela.Close();
                // The windows are closed before this assertion, so a failure does not leave them
                // open.
                Assert.Equal("EMPRESA TESTE", linhas[0]);
            }
        }
    }
}
