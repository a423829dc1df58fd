/*
 * Drives a WinForms screen for recording a use of an asset: a description, a useful life and a
 * cost centre. The constructor hands the designer controls and the controller to the FormCadastro
 * base, whose Pesquisar, Inserir, Salvar and related methods the buttons call and which in turn
 * calls the overrides here. VerificarCampos checks the same text boxes that ObterObjetoTela
 * parses, and PreencherTela does the reverse, copying an entity back into the boxes. Pressing
 * Enter in the cost-centre code box either opens a search dialog or looks the code up through
 * ControladorCadUtilizacaoBem, filling the code and name boxes.
 */
using GalraRex.CIH_WinForms.Consultas;
using GalraRex.Controle.Controladores.Cadastros.BensImobilizados;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Cadastros.BensImobilizados;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Views;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using System;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Cadastros.BensImobilizados
{
    /// <summary>
    /// Maintenance of the uses an asset can be put to: a description, a useful life in months and
    /// the cost centre that bears it.
    /// </summary>
    public partial class FormCadUtilizacaoBem : FormCadastro
    {
        #region "Construtor"

        public FormCadUtilizacaoBem(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Padrao, UtilizacaoBem entidade = null)
        {
            InitializeComponent();

            // These four values are set before IniciarTela runs, so the base setup sees this
            // screen's type, call mode, controller and any entity passed in.
            TipoCadastro = ETipoCadastro.UtilizacaoBem;
            TipoChamada = tipoChamada;
            Controlador = new ControladorCadUtilizacaoBem();
            Entidade = entidade;

            // Must come after InitializeComponent, which creates the controls it passes to the
            // base class.
            PreencherComponentesPai();
            IniciarTela();
        }
        #endregion

        #region "Legendas"

        private void PreencherComponentesPai()
        {
            // Each base field is pointed at this form's control of the same name, so base-class
            // methods enable, read and clear these controls.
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
        /// Only the three user-typed boxes are toggled; the cost-centre name box is filled by the
        /// lookup, not by typing.
        /// </summary>
        protected override void AtivarEdicaoCampos(bool ativar)
        {
            txtDescricao.Enabled = ativar;
            txtVidaUtil.Enabled = ativar;
            txtCodigoCentroCusto.Enabled = ativar;

            if (ativar)
                txtDescricao.Focus();
        }

        protected override void LimparCampos()
        {
            txtCodigo.Text = "";
            txtDescricao.Text = "";
            txtVidaUtil.Text = "";
            txtCodigoCentroCusto.Text = "";
            txtNomeCentroCusto.Text = "";
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, so an empty description and an empty
        /// useful life report only the description message.
        /// </summary>
        protected override Retorno VerificarCampos()
        {
            if (txtDescricao.Text == "")
                return new Retorno(false, "A descrição deve ser informada!");
            else if (txtVidaUtil.Text == "")
                return new Retorno(false, "A vida útil deve ser informada!");
            else if (!UtilitarioNumerico.IsNumeric(txtVidaUtil.Text))
                return new Retorno(false, "A vida útil deve ser numérica!");
            else if (txtCodigoCentroCusto.Text == "")
                return new Retorno(false, "O código do centro de custo deve ser informado!");
            else if (!UtilitarioNumerico.IsNumeric(txtCodigoCentroCusto.Text))
                return new Retorno(false, "O código do centro de custo deve ser numérico!");

            return new Retorno(true);
        }

        protected override object ObterObjetoTela()
        {
            UtilizacaoBem entidade = new UtilizacaoBem();

            // An empty code box, as on a new record, leaves Codigo at its default.
            if (txtCodigo.Text != "")
                entidade.Codigo = long.Parse(txtCodigo.Text);

            entidade.Descricao = txtDescricao.Text;
            entidade.VidaUtil = int.Parse(txtVidaUtil.Text);
            entidade.CentroCusto.Codigo = long.Parse(txtCodigoCentroCusto.Text);
            entidade.CentroCusto.Nome = txtNomeCentroCusto.Text;

            return entidade;
        }

        protected override void PreencherTela(object entidade)
        {
            var objTela = (UtilizacaoBem)entidade;

            // A code of zero or less leaves the code box as it was.
            if (objTela.Codigo > 0)
                txtCodigo.Text = objTela.Codigo.ToString();

            txtDescricao.Text = objTela.Descricao;
            txtVidaUtil.Text = objTela.VidaUtil.ToString();

            // With no cost centre, both cost-centre boxes keep their current text.
            if (objTela.CentroCusto != null)
            {
                txtCodigoCentroCusto.Text = objTela.CentroCusto.Codigo.ToString();
                txtNomeCentroCusto.Text = objTela.CentroCusto.Nome;
            }
        }

        /// <summary>
        /// Fills both cost-centre boxes and returns success only when the controller finds the
        /// code; otherwise the boxes are untouched and a failed Retorno carries the message.
        /// </summary>
        public Retorno PreencherCentroCusto(long codigo)
        {
            var controlador = (ControladorCadUtilizacaoBem)Controlador;

            CentroCusto entidade = controlador.ObterCentroCusto(codigo);

            if (entidade != null)
            {
                txtCodigoCentroCusto.Text = entidade.Codigo.ToString();
                txtNomeCentroCusto.Text = entidade.Nome;

                return new Retorno(true);
            }
            else
            {
                return new Retorno(false, "Registro não encontrado!");
            }
        }

        private void txtCodigoCentroCusto_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts the lookup; any other key is handled normally by the box.
            if (e.KeyCode == Keys.Return)
                BuscarCentroCusto();
        }

        /// <summary>
        /// Enter on an empty box opens the search; on a typed code it looks the cost centre up.
        /// </summary>
        private void BuscarCentroCusto()
        {
            if (txtCodigoCentroCusto.Text == "")
            {
                FormConsultaCadastroGeral tela = new FormConsultaCadastroGeral(ETipoCadastro.CentroCusto);
                // The dialog is modal; a CodigoSelecionado of 0 means nothing was picked, so focus
                // returns to the code box.
                tela.ShowDialog(this);

                if (tela.CodigoSelecionado != 0)
                    PreencherCentroCusto(tela.CodigoSelecionado);
                else
                    txtCodigoCentroCusto.Focus();

                tela.Dispose();
            }
            else if (!UtilitarioNumerico.IsNumeric(txtCodigoCentroCusto.Text) || !PreencherCentroCusto(long.Parse(txtCodigoCentroCusto.Text)).Status)
            {
                // The failed Retorno's own message is not shown; this alert is used for both
                // cases.
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado");
                // Clearing both boxes stops the name of an earlier cost centre from staying next
                // to a rejected code.
                txtCodigoCentroCusto.Text = "";
                txtNomeCentroCusto.Text = "";
                txtCodigoCentroCusto.Focus();
            }
        }
        #endregion
    }
}
