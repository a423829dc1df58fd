using System;
using System.Linq;
using System.Windows.Forms;
using JalreDex.CIH_WinForms;
using JalreDex.CIH_WinForms.Relatorios;
using Xunit;

namespace EnterpriseApplications.Tests.JalreDex
{
    /// <summary>
    /// The optical shop's reports, built from the seeded service order 1 (15 March 2024, the
    /// patient's prescription by the prescriber, sent to the laboratory).
    /// </summary>
    public class RelatoriosTests
    {
        private static string Visualize(Form tela, string inicial, string final)
        {
            JalreDexTeste.Controle<DateTimePicker>(tela, inicial).Value = new DateTime(2024, 3, 1);
            JalreDexTeste.Controle<DateTimePicker>(tela, final).Value = new DateTime(2024, 3, 31);
            foreach (VisualizadorRelatorio antigo in Application.OpenForms.OfType<VisualizadorRelatorio>().ToList())
                antigo.Close();
            Assert.Empty(JalreDexTeste.Clique(tela, "btnVisualizar"));
            VisualizadorRelatorio relatorio = Application.OpenForms.OfType<VisualizadorRelatorio>().Single();
            string conteudo = relatorio.Conteudo;
            relatorio.Close();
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
                Form tela = JalreDexTeste.AbraPeloMenu<FrmRelatorioRegistrosAviamentoReceituarioOptico>(principal, "Registros de  Prescrições Ópticas");
                string conteudo = Visualize(tela, "dtpInicial", "dtpFinal");
                Assert.Contains("MARIA DA SILVA", conteudo);
                Assert.Contains("JOSÉ OLIVEIRA", conteudo);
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

        private static string Emita(Form tela)
        {
            foreach (VisualizadorRelatorio antigo in Application.OpenForms.OfType<VisualizadorRelatorio>().ToList())
                antigo.Close();
            JalreDexTeste.Controle<TextBox>(tela, "txtCodigoRT").Text = "1";
            Assert.Empty(JalreDexTeste.Clique(tela, "btnPesquisaRT"));
            Assert.Empty(JalreDexTeste.Clique(tela, "btnEmitir"));
            VisualizadorRelatorio termo = Application.OpenForms.OfType<VisualizadorRelatorio>().Single();
            string conteudo = termo.Conteudo;
            termo.Close();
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
