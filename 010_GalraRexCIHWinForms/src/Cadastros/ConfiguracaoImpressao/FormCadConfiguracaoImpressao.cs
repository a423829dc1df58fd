/*
 * Edits one print configuration: the printer name, a direct-print flag, left and right margins,
 * paper width, item font size and two flags for fractional quantities. The constructor stores the
 * record type, call mode, controller and optional entity on the base form. It then points the base
 * form's control fields at this form's controls and calls IniciarTela. The button handlers pass
 * straight to base actions. The overrides move data between the controls and a
 * ConfiguracaoImpressao: they clear the controls, check their text, build an entity from them or
 * show one. The printer list is read from the installed printers only when editing is enabled.
 */
using GalraRex.Controle.Controladores.Cadastros;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Views;
using JalteTia.DominioProblema;
using System;
using System.Drawing.Printing;

namespace GalraRex.CIH_WinForms.Cadastros.ConfiguracaoImpressao
{
    /// <summary>
    /// Maintenance of the printer settings used to print documents: printer, margins, paper width,
    /// item font size and how fractional quantities are written.
    /// </summary>
    public partial class FormCadConfiguracaoImpressao : FormCadastro
    {
        #region "Construtor"

        /// <summary>
        /// With no arguments the form opens in Padrao mode with no record; all four values are set
        /// before IniciarTela is called.
        /// </summary>
        public FormCadConfiguracaoImpressao(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Padrao, GalraRex.DominioProblema.Cadastros.ConfiguracaoImpressao entidade = null)
        {
            InitializeComponent();

            TipoCadastro = ETipoCadastro.ConfiguracaoImpressao;
            TipoChamada = tipoChamada;
            Controlador = new ControladorConfiguracaoImpressao();
            Entidade = entidade;

            // Runs before IniciarTela, so by then the base form's button, code box and key-caption
            // fields refer to the controls on this screen.
            PreencherComponentesPai();
            IniciarTela();
        }
        #endregion

        #region "Legendas"

        private void PreencherComponentesPai()
        {
            base.txtCodigo = this.txtCodigo;
            base.bPesquisar = this.bPesquisar;
            base.bInserir = this.bInserir;
            base.bAlterar = this.bAlterar;
            base.bExcluir = this.bExcluir;
            base.bCancelar = this.bCancelar;
            base.bSalvar = this.bSalvar;
            base.bImprimir = this.bImprimir;
            base.bSair = this.bSair;
            base.lblF1 = this.lblF1;
            base.lblF2 = this.lblF2;
            base.lblF3 = this.lblF3;
            base.lblF4 = this.lblF4;
            base.lblF5 = this.lblF5;
            base.lblF6 = this.lblF6;
            base.lblF7 = this.lblF7;
            base.lblF8 = this.lblF8;
        }

        /// <summary>
        /// Each handler forwards its sender and arguments to the base action of the same name;
        /// bImprimir has no handler in this form.
        /// </summary>
        private void bPesquisar_Click(object sender, EventArgs e)
        {
            Pesquisar(sender, e);
        }

        private void bInserir_Click(object sender, EventArgs e)
        {
            Inserir(sender, e);
        }

        private void bAlterar_Click(object sender, EventArgs e)
        {
            Alterar(sender, e);
        }

        private void bExcluir_Click(object sender, EventArgs e)
        {
            Excluir(sender, e);
        }

        private void bCancelar_Click(object sender, EventArgs e)
        {
            Cancelar(sender, e);
        }

        private void bSalvar_Click(object sender, EventArgs e)
        {
            Salvar(sender, e);
        }

        private void bSair_Click(object sender, EventArgs e)
        {
            Sair(sender, e);
        }
        #endregion

        #region "Demais Métodos"

        /// <summary>
        /// Offers the printers installed on this machine; a name may also be typed.
        /// </summary>
        private void PreencherComboImpressora()
        {
            cboImpressora.Items.Clear();

            foreach (string impressora in PrinterSettings.InstalledPrinters)
                cboImpressora.Items.Add(impressora);
        }

        /// <summary>
        /// The printer list is read on the first enable that finds it empty. With no printers
        /// installed it stays empty and is read again on every enable. Disabling the fields keeps
        /// the list.
        /// </summary>
        protected override void AtivarEdicaoCampos(bool ativar)
        {
            if (ativar && cboImpressora.Items.Count == 0)
                PreencherComboImpressora();

            cboImpressora.Enabled = ativar;
            chkImprimirDireto.Enabled = ativar;
            txtMargemEsquerda.Enabled = ativar;
            txtMargemDireita.Enabled = ativar;
            txtLarguraPapel.Enabled = ativar;
            txtTamanhoFonteItens.Enabled = ativar;
            chkFormatarFracionados.Enabled = ativar;
            chkUtilizarFormatoFracionadoPadrao.Enabled = ativar;

            if (ativar)
                cboImpressora.Focus();
        }

        protected override void LimparCampos()
        {
            txtCodigo.Text = "";
            cboImpressora.Text = "";
            chkImprimirDireto.Checked = false;
            // Numeric boxes reset to 0 rather than empty, so a cleared form passes the numeric
            // checks; the empty code box means a record with no code yet.
            txtMargemEsquerda.Text = "0";
            txtMargemDireita.Text = "0";
            txtLarguraPapel.Text = "0";
            txtTamanhoFonteItens.Text = "0";
            chkFormatarFracionados.Checked = false;
            chkUtilizarFormatoFracionadoPadrao.Checked = false;
        }

        protected override Retorno VerificarCampos()
        {
            // valor only receives the parsed number. The checks stop at the first failure, in this
            // order: printer, left margin, right margin, width, font size. The current culture
            // decides which texts parse.
            double valor;

            // Only empty text fails; a name made only of spaces passes.
            if (cboImpressora.Text == "")
                return new Retorno(false, "A impressora deve ser informada!");
            else if (!double.TryParse(txtMargemEsquerda.Text, out valor))
                return new Retorno(false, "A margem esquerda deve ser numérica!");
            else if (!double.TryParse(txtMargemDireita.Text, out valor))
                return new Retorno(false, "A margem direita deve ser numérica!");
            else if (!double.TryParse(txtLarguraPapel.Text, out valor))
                return new Retorno(false, "A largura do papel deve ser numérica!");
            else if (!double.TryParse(txtTamanhoFonteItens.Text, out valor))
                return new Retorno(false, "O tamanho da fonte dos itens deve ser numérico!");

            return new Retorno(true);
        }

        /// <summary>
        /// Builds a new entity on every call. double.Parse throws on any text VerificarCampos
        /// rejects, so this depends on that check having passed. An empty code leaves Codigo unset.
        /// </summary>
        protected override object ObterObjetoTela()
        {
            var entidade = new GalraRex.DominioProblema.Cadastros.ConfiguracaoImpressao();

            if (txtCodigo.Text != "")
                entidade.Codigo = long.Parse(txtCodigo.Text);

            entidade.Impressora = cboImpressora.Text;
            entidade.ImprimirDireto = chkImprimirDireto.Checked;
            entidade.MargemEsquerda = double.Parse(txtMargemEsquerda.Text);
            entidade.MargemDireita = double.Parse(txtMargemDireita.Text);
            entidade.LarguraPapel = double.Parse(txtLarguraPapel.Text);
            entidade.TamanhoFonteItens = double.Parse(txtTamanhoFonteItens.Text);
            entidade.FormatarFracionados = chkFormatarFracionados.Checked;
            entidade.UtilizarFormatoFracionadoPadrao = chkUtilizarFormatoFracionadoPadrao.Checked;

            return entidade;
        }

        /// <summary>
        /// Casts without a type check. A Codigo of 0 or less leaves the code box as it was. Numbers
        /// are written in the culture they are later parsed with.
        /// </summary>
        protected override void PreencherTela(object entidade)
        {
            var objTela = (GalraRex.DominioProblema.Cadastros.ConfiguracaoImpressao)entidade;

            if (objTela.Codigo > 0)
                txtCodigo.Text = objTela.Codigo.ToString();

            cboImpressora.Text = objTela.Impressora;
            chkImprimirDireto.Checked = objTela.ImprimirDireto;
            txtMargemEsquerda.Text = objTela.MargemEsquerda.ToString();
            txtMargemDireita.Text = objTela.MargemDireita.ToString();
            txtLarguraPapel.Text = objTela.LarguraPapel.ToString();
            txtTamanhoFonteItens.Text = objTela.TamanhoFonteItens.ToString();
            chkFormatarFracionados.Checked = objTela.FormatarFracionados;
            chkUtilizarFormatoFracionadoPadrao.Checked = objTela.UtilizarFormatoFracionadoPadrao;
        }
        #endregion
    }
}
