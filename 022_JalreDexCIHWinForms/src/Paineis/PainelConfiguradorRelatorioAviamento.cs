using JalreDex.Controle.Criadores;

namespace JalreDex.CIH_WinForms.Paineis
{
    #region Usings

    using System.Windows.Forms;

    #endregion

    public partial class PainelConfiguradorRelatorioAviamento : UserControl
    {
        /// <summary>
        /// Builds the designer layout, then wires the controller and work panel only at run time,
        /// before loading the control's information.
        /// </summary>
        public PainelConfiguradorRelatorioAviamento()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                // Controller and panel base are set before IniciarInformacoes runs.
                this.ucConfiguracaoRelatorioAviamento1.Controlador = CriadorControladoresOutros.CrieCtrlPainelControle(ucConfiguracaoRelatorioAviamento1);
                this.ucConfiguracaoRelatorioAviamento1.PainelBase = sbPainelDeTrabalho1;
                this.ucConfiguracaoRelatorioAviamento1.IniciarInformacoes();
                // Under Mono the work panel, covered by its children, is never painted, so it would
                // neither find the screen it drives nor show its first state, as its first paint does.
                this.sbPainelDeTrabalho1.Workspace = this.ucConfiguracaoRelatorioAviamento1;
                this.sbPainelDeTrabalho1.AlterarStatus(this.sbPainelDeTrabalho1.StatusAtual);
            }
        }
    }
}
