/*
 * Exercises two searches of the optical shop. The patient search form is used on its own and run
 * twice, so the second search follows one that returned nothing. The order screen's sale search is
 * driven through its modal dialog, and the chosen sale's orders and issue date are then read from
 * the screen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using JalreDex.CIH_WinForms;
using Xunit;

namespace EnterpriseApplications.Tests.JalreDex
{
    /// <summary>
    /// The patient search's names after a search that found nothing; what the order screen shows
    /// of the seeded sale (NF 22001, issued 15/03/2024, with order 1) picked through its sale
    /// search.
    /// </summary>
    public class PesquisaPacienteEVendaTests
    {
        [Fact]
        public void Pesquisa_de_pacientes_mostra_os_nomes_depois_de_uma_pesquisa_sem_resultado()
        {
            JalreDexTeste.PrepareContexto();
            using (PesquisaPaciente pesquisa = new PesquisaPaciente())
            {
                pesquisa.Show();
                TextBox valor = JalreDexTeste.Controle<TextBox>(pesquisa, "txtValor");
                valor.Text = "ZZZ NINGUEM";
                // The first query finds no rows; the second must still fill the grid, which is
                // what this sequence checks.
                pesquisa.ExecutaConsulta();
                valor.Text = "MARIA DA";
                pesquisa.ExecutaConsulta();
                DataGridView pacientes = JalreDexTeste.Controle<DataGridView>(pesquisa, "grdResultado");
                // Column 1 of the first row holds the patient name.
                Assert.Equal("MARIA DA SILVA", Convert.ToString(pacientes.Rows[0].Cells[1].Value));
            }
        }

        [Fact]
        public void Venda_escolhida_mostra_suas_ordens_e_a_data_de_emissao()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                CadastroOrdemServicoPrescricao tela = JalreDexTeste.AbraPeloMenu<CadastroOrdemServicoPrescricao>(principal, "Ordem de Serviço");
                // The sale search is modal, so it is filled and confirmed inside the callback; an
                // empty list means no message box came up.
                Assert.Empty(JalreDexTeste.Clique(tela, "btnPesquisarVenda", null, pesquisa =>
                {
                    JalreDexTeste.Controle<TextBox>(pesquisa, "txtValor").Text = "22001";
                    JalreDexTeste.Clique(pesquisa, "btnPesquisar");
                    JalreDexTeste.Clique(pesquisa, "btnSelecionar");
                }));
                DataGridView ordens = JalreDexTeste.Controle<DataGridView>(tela, "grdOrdensServico");
                Assert.Contains("ÓCULOS DE LONGE", ordens.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)));
                // The date text is compared in day/month/year form.
                Assert.Equal("15/03/2024", JalreDexTeste.Controle<Control>(tela, "txtDataEmissao").Text);
                tela.Close();
            }
        }
    }
}
