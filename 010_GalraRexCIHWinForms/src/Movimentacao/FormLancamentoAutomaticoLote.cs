/*
 * Collects a starting value, has a newly created lancamento-automatico controller derive the
 * matching final value, and saves the pair. Pressing Enter in the initial field previews the final
 * value; Salvar recomputes it, saves, stores the outcome in EhSucesso and closes the form.
 */
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;
using GalraRex.Controle.Criadores;
using System;
using System.Data;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Movimentacao
{
    public partial class FormLancamentoAutomaticoLote : Form
    {
        /// <summary>
        /// Set only by SalvarRegistros from the controller's Salvar result, so the caller can read
        /// it after the dialog closes.
        /// </summary>
        public bool EhSucesso = false;

        public FormLancamentoAutomaticoLote()
        {
            InitializeComponent();
            txtValorInicial.Select();


        }

        private void btSalvar_Click(object sender, EventArgs e)
        {
            SalvarRegistros();
        }

        private void SalvarRegistros()
        {
            IControladorLancamentoAutomatico controladorLancamentoAuto = CriadorControladorLancamentoAutomatico.CrieControladorLancamentoAutomatico();

            string valorInicial = txtValorInicial.Text;

            // The final value is recomputed here instead of being trusted from the box, so saving
            // works even if Enter was never pressed.
            txtValorFinal.Text = controladorLancamentoAuto.montar(valorInicial);
            string valorFinal = txtValorFinal.Text;

            EhSucesso = controladorLancamentoAuto.Salvar(valorInicial, valorFinal);

            Close();
            Dispose();
        }

        private void btAjuda_Click(object sender, EventArgs e)
        {
            IControladorLancamentoAutomatico controladorLancamentoAuto = CriadorControladorLancamentoAutomatico.CrieControladorLancamentoAutomatico();
            controladorLancamentoAuto.AjudaUsuario();

        }

        private void txtValorInicial_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter triggers the preview; other keys are left to normal text entry.
            if (e.KeyChar == (char)Keys.Enter)
            {
                IControladorLancamentoAutomatico controladorLancamentoAuto = CriadorControladorLancamentoAutomatico.CrieControladorLancamentoAutomatico();
                String valorInicial = txtValorInicial.Text;
                txtValorFinal.Text = controladorLancamentoAuto.montar(valorInicial);
                txtValorFinal.Show();
            }
        }
    }
}
