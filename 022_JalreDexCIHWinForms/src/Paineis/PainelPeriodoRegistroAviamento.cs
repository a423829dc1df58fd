using JalreDex.Controle.Criadores;

namespace JalreDex.CIH_WinForms.Paineis
{
    #region Usings

    using System.Windows.Forms;

    #endregion

    public partial class PainelPeriodoRegistroAviamento : UserControl
    {

        /// <summary>
        /// Runs the designer layout, then wires the control only at run time.
        /// </summary>
        public PainelPeriodoRegistroAviamento()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                // Controller and panel base are assigned before IniciarInformacoes.
                this.ucPeriodoRegistroAviamento1.Controlador = CriadorControladoresOutros.CrieCtrlPeriodoRegistroAviamento(ucPeriodoRegistroAviamento1);
                this.ucPeriodoRegistroAviamento1.PainelBase = sbPainelDeTrabalho1;
                this.ucPeriodoRegistroAviamento1.IniciarInformacoes();
                // Under Mono the work panel, covered by its children, is never painted, so it would
                // neither find the screen it drives nor show its first state, as its first paint does.
                this.sbPainelDeTrabalho1.Workspace = this.ucPeriodoRegistroAviamento1;
                this.sbPainelDeTrabalho1.AlterarStatus(this.sbPainelDeTrabalho1.StatusAtual);
            }
            // Sits outside the DesignMode check, so the search button is hidden in the designer as
            // well as at run time.
            this.sbPainelDeTrabalho1.BtnPesquisar.Visible = false;
        }
    }
}
