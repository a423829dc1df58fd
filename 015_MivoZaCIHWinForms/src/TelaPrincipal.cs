/*
 * Main window of the program, whose menu items (wired in the designer) each open one screen.
 * Unlike the presenter's methods, these handlers call Show, so each screen opens modeless, returns
 * at once and can stay open beside others. Every click makes a new instance, and no MdiParent is
 * set here even though this form is an MDI container.
 */
using MivoZa.CIH_WinForms.Cadastros;
using MivoZa.CIH_WinForms.Consultas;
using MivoZa.CIH_WinForms.Movimentações;
using MivoZa.CIH_WinForms.Properties;
using System;
using System.Windows.Forms;

namespace MivoZa.CIH_WinForms
{
    public partial class TelaPrincipal : Form
    {
        /// <summary>
        /// InitializeComponent builds the menu and hooks each item's Click event to the handlers
        /// below; without it no handler fires.
        /// </summary>
        public TelaPrincipal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Also reached through Ctrl+O; Beneficiários uses Ctrl+S and Contas Corrente uses Ctrl+P,
        /// while the other items have no shortcut.
        /// </summary>
        private void mCadBanco_Click(object sender, EventArgs e)
        {
            FormCadBanco formCadastroBanco = new FormCadBanco(GalraRex.DominioProblema.Views.ETipoChamadaCadastro.Novo);
            formCadastroBanco.Show();
        }

        private void mCadBeneficiario_Click(object sender, EventArgs e)
        {
            FormCadBeneficiario formCadastroBeneficiario = new FormCadBeneficiario(GalraRex.DominioProblema.Views.ETipoChamadaCadastro.Novo);
            formCadastroBeneficiario.Show();
        }

        private void mCadConfiguracaoBoleto_Click(object sender, EventArgs e)
        {
            FormConfiguracaoBoleto formCadastroConfBoleto = new FormConfiguracaoBoleto(GalraRex.DominioProblema.Views.ETipoChamadaCadastro.Novo);
            formCadastroConfBoleto.Show();
        }

        private void mContaCorrente_Click(object sender, EventArgs e)
        {
            FormCadContaCorrente formCadastroContaCorrente = new FormCadContaCorrente(GalraRex.DominioProblema.Views.ETipoChamadaCadastro.Novo);
            formCadastroContaCorrente.Show();
        }

        /// <summary>
        /// Forms opened with Show are disposed by WinForms when they are closed, so no reference is
        /// kept here.
        /// </summary>
        private void mGeracaoBoletos_Click(object sender, EventArgs e)
        {
            FormGeradorBoletos form = new FormGeradorBoletos();
            form.Show();
        }

        private void mGeracaoRemessa_Click(object sender, EventArgs e)
        {
            FormGeradorRemessa form = new FormGeradorRemessa();
            form.Show();
        }

        private void mBaixaRetorno_Click(object sender, EventArgs e)
        {
            FormBaixaRetorno form = new FormBaixaRetorno();
            form.Show();
        }

        private void mReimpressaoBoletos_Click(object sender, EventArgs e)
        {
            FormReimpressaoBoletos form = new FormReimpressaoBoletos();
            form.Show();
        }

        private void mRelatorioRemessa_Click(object sender, EventArgs e)
        {
            FormRelatorioRemessa form = new FormRelatorioRemessa();
            form.Show();
        }

        private void geraçãoDeBoletosOnlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGeradorBoletosOnline form = new FormGeradorBoletosOnline();
            form.Show();
        }
    }
}
