/*
 * Builds only the layout: the tab control fills a window that opens centered, the period panel
 * fills the first page and the report settings panel the second.
 */
using System.Drawing;
using System.Windows.Forms;
using JalteTia.Apresentacao.Win;
using JalreDex.CIH_WinForms.Paineis;

namespace JalreDex.CIH_WinForms
{
    /// <summary>
    /// The optical shop's control panel: the dispensing registration periods and the settings of
    /// the dispensing report, one tab each; every panel runs through its own controller.
    /// </summary>
    public class PainelDeControle : FormBaseWin
    {
        private TabControl tabPaineis;
        private PainelPeriodoRegistroAviamento painelPeriodoRegistroAviamento;
        private PainelConfiguradorRelatorioAviamento painelConfiguradorRelatorioAviamento;

        public PainelDeControle()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tabPaineis = new TabControl();
            this.painelPeriodoRegistroAviamento = new PainelPeriodoRegistroAviamento();
            this.painelConfiguradorRelatorioAviamento = new PainelConfiguradorRelatorioAviamento();
            this.SuspendLayout();
            this.tabPaineis.Dock = DockStyle.Fill;
            this.tabPaineis.Name = "tabPaineis";
            this.tabPaineis.TabPages.Add("tabPeriodo", "Período de Registro de Aviamento");
            this.tabPaineis.TabPages.Add("tabConfiguracao", "Relatório de Aviamento");
            this.painelPeriodoRegistroAviamento.Dock = DockStyle.Fill;
            this.painelConfiguradorRelatorioAviamento.Dock = DockStyle.Fill;
            this.tabPaineis.TabPages[0].Controls.Add(this.painelPeriodoRegistroAviamento);
            this.tabPaineis.TabPages[1].Controls.Add(this.painelConfiguradorRelatorioAviamento);
            this.ClientSize = new Size(520, 420);
            this.Controls.Add(this.tabPaineis);
            this.Name = "PainelDeControle";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Painel de Controle";
            this.ResumeLayout(false);
        }
    }
}
