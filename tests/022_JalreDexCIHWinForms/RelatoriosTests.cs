/*
 * Opens report screens of the optical shop from the main menu, fills their date ranges and reads
 * the text the report viewer shows. Visualize and Emita share the same steps: close old viewers,
 * press the screen's button with no message box expected, take the single new viewer and close
 * both windows. Callers check the text with Contains. One test first saves a new patient and
 * order, so the prescription register must name that patient, and it deletes the order afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.CIH_WinForms;
using JalreDex.CIH_WinForms.Relatorios;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using Xunit;

namespace EnterpriseApplications.Tests.JalreDex
{
    /// <summary>
    /// The optical shop's reports, built from the seeded service order 1 (15 March 2024, the
    /// patient's prescription by the prescriber, sent to the laboratory).
    /// </summary>
    public class RelatoriosTests
    {
        /// <summary>
        /// Both pickers get the given day when one is passed, giving a one-day range; otherwise
        /// they get the first and last day of the seeded month.
        /// </summary>
        private static string Visualize(Form tela, string inicial, string final, DateTime? dia = null)
        {
            JalreDexTeste.Controle<DateTimePicker>(tela, inicial).Value = dia ?? new DateTime(2024, 3, 1);
            JalreDexTeste.Controle<DateTimePicker>(tela, final).Value = dia ?? new DateTime(2024, 3, 31);
            // Old viewers are closed first so Single finds only the viewer opened by this click; a
            // second viewer would make it throw.
            foreach (VisualizadorRelatorio antigo in Application.OpenForms.OfType<VisualizadorRelatorio>().ToList())
                antigo.Close();
            Assert.Empty(JalreDexTeste.Clique(tela, "btnVisualizar"));
            VisualizadorRelatorio relatorio = Application.OpenForms.OfType<VisualizadorRelatorio>().Single();
            string conteudo = relatorio.Conteudo;
            relatorio.Close();
            // The screen is closed here too, so callers must not use it after the call.
            tela.Close();
            return conteudo;
        }

        [Fact]
        public void Relatorio_das_ordens_de_servico_abertas()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                FrmRelatorioOS tela = JalreDexTeste.AbraPeloMenu<FrmRelatorioOS>(principal, "Ordens de Servicos");
                // The status option with the open-order box ticked selects this report's filter.
                JalreDexTeste.Controle<RadioButton>(tela, "rdbStatusOS").Checked = true;
                JalreDexTeste.Controle<CheckBox>(tela, "chkOSAberta").Checked = true;
                Assert.Contains("ÓCULOS DE LONGE", Visualize(tela, "txtDataInicial", "txtDataFinal"));
            }
        }

        [Fact]
        public void Relatorio_dos_registros_de_prescricoes()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                // The menu text has two spaces after Registros and must match the item exactly, as
                // AbraPeloMenu compares with ==.
                Form tela = JalreDexTeste.AbraPeloMenu<FrmRelatorioRegistrosAviamentoReceituarioOptico>(principal, "Registros de  Prescrições Ópticas");
                string conteudo = Visualize(tela, "dtpInicial", "dtpFinal");
                Assert.Contains("MARIA DA SILVA", conteudo);
                Assert.Contains("JOSÉ OLIVEIRA", conteudo);
            }
        }

        [Fact]
        public void Registro_de_prescricao_nomeia_o_paciente_da_ordem()
        {
            JalreDexTeste.PrepareContexto();
            IFachadaOrdemServicoPrescricao fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                // A new patient: its paciente code is not the code of its person.
                CadastroPaciente cadastro = JalreDexTeste.AbraPeloMenu<CadastroPaciente>(principal, "Paciente");
                string nome = CadastrosTests.Nome("PACIENTE");
                CadastrosTests.PreenchaPessoa(cadastro, nome);
                // Saving with no message box shows the patient was stored before it is looked up
                // by name.
                Assert.Empty(JalreDexTeste.Clique(cadastro, "Salvar"));
                cadastro.Close();
                // Single requires the generated name to match exactly one patient.
                IPaciente paciente = CriadorFachadaPaciente.CrieFachadaPaciente().ObtenhaPacientes(nome, EFiltrosPesquisa.Nome).Single();
                long numero = OrdensServicoTests.NovaOrdemServico(principal, "OS " + nome, paciente.Codigo.ToString());
                try
                {
                    Form tela = JalreDexTeste.AbraPeloMenu<FrmRelatorioRegistrosAviamentoReceituarioOptico>(principal, "Registros de  Prescrições Ópticas");
                    // Both ends of the range are today, the day the order was just made; the
                    // double spaces around the name match the report line's layout.
                    Assert.Contains("  Paciente: " + nome + "  ", Visualize(tela, "dtpInicial", "dtpFinal", DateTime.Today));
                }
                finally
                {
                    // The order is deleted even if the report check fails; the patient saved above
                    // is left in place.
                    fachada.ExcluirOrdemServico(fachada.ConsultarOrdemServico(numero));
                }
            }
        }

        [Fact]
        public void Relatorio_das_ordens_de_servico_por_laboratorio()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                Form tela = JalreDexTeste.AbraPeloMenu<RelatorioOSLaboratorio>(principal, "Relatorio OS's por Laboratório");
                string conteudo = Visualize(tela, "dtpInicial", "dtpFinal");
                Assert.Contains("LENTES BRASIL", conteudo);
                Assert.Contains("ÓCULOS DE LONGE", conteudo);
            }
        }

        /// <summary>
        /// Fills txtCodigoRT with 1, searches it, emits the term and returns the viewer's text,
        /// closing the viewer and the screen; the caller must pick the term kind beforehand.
        /// </summary>
        internal static string Emita(Form tela)
        {
            foreach (VisualizadorRelatorio antigo in Application.OpenForms.OfType<VisualizadorRelatorio>().ToList())
                antigo.Close();
            JalreDexTeste.Controle<TextBox>(tela, "txtCodigoRT").Text = "1";
            Assert.Empty(JalreDexTeste.Clique(tela, "btnPesquisaRT"));
            Assert.Empty(JalreDexTeste.Clique(tela, "btnEmitir"));
            VisualizadorRelatorio termo = Application.OpenForms.OfType<VisualizadorRelatorio>().Single();
            string conteudo = termo.Conteudo;
            termo.Close();
            tela.Close();
            return conteudo;
        }

        [Fact]
        public void Termo_de_aceite_do_responsavel_tecnico()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                Form tela = JalreDexTeste.AbraPeloMenu<FrmTermoAceiteCancelamentoResponsavelTecnico>(principal, "Termo de Aceite/Cancelamento RT");
                // Aceite is chosen before Emita, which only fills the code and emits.
                JalreDexTeste.Controle<RadioButton>(tela, "rdbAceite").Checked = true;
                string termo = Emita(tela);
                Assert.Contains("TERMO DE ACEITE", termo);
                Assert.Contains("ANA SOUZA", termo);
                Assert.Contains("EMPRESA TESTE", termo);
            }
        }

        [Fact]
        public void Termo_de_abertura_do_registro_do_periodo()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                FrmTermoRegistroReceituarioOptico tela = JalreDexTeste.AbraPeloMenu<FrmTermoRegistroReceituarioOptico>(principal, "Termo Abertura/Fechamento Registros");
                Control periodo = JalreDexTeste.Controle<Control>(tela, "txtCodPeriodo");
                periodo.Text = "1";
                // The period code is looked up by pressing Enter in its field, which fills the
                // description checked next.
                Assert.Empty(JalreDexTeste.Enter(tela, periodo));
                Assert.Equal("PERÍODO GERAL", JalreDexTeste.Controle<Control>(tela, "txtDescricao").Text);
                JalreDexTeste.Controle<RadioButton>(tela, "rdbAbertura").Checked = true;
                string termo = Emita(tela);
                Assert.Contains("TERMO DE ABERTURA", termo);
                Assert.Contains("ANA SOUZA", termo);
            }
        }
    }
}
