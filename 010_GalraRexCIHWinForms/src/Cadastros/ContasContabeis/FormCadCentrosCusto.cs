/*
 * Edits cost-centre records, each holding a name and a principal flag, through the shared base
 * form. The constructor stores the record type, call mode, controller and optional entity. It then
 * points the base form's control fields at this form's controls and calls IniciarTela. The button
 * handlers forward to base actions. The overrides toggle the two editable fields, clear them,
 * require a name, and convert between the controls and a CentroCusto.
 */
using GalraRex.Controle.Controladores.Cadastros.ContasContabeis;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Views;
using JalteTia.DominioProblema;
using System;

namespace GalraRex.CIH_WinForms.Cadastros.ContasContabeis
{
    /// <summary>
    /// Maintenance of the cost centres that ledger accounts and asset uses are charged to.
    /// </summary>
    public partial class FormCadCentrosCusto : FormCadastro
    {
        #region "Construtor"

        public FormCadCentrosCusto(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Padrao, CentroCusto entidade = null)
        {
            InitializeComponent();

            TipoCadastro = ETipoCadastro.CentroCusto;
            TipoChamada = tipoChamada;
            Controlador = new ControladorCentroCusto();
            Entidade = entidade;

            PreencherComponentesPai();
            IniciarTela();
        }
        #endregion

        #region "Legendas"

        /// <summary>
        /// Points each base form field at this form's control of the same name, so the base form
        /// reaches the controls shown here; it runs before IniciarTela.
        /// </summary>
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
        /// Each handler forwards to the matching base action; bImprimir, hidden in the designer,
        /// has no handler.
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
        /// txtCodigo is not toggled here; it stays read-only from the designer, so only the name
        /// and the principal flag become editable.
        /// </summary>
        protected override void AtivarEdicaoCampos(bool ativar)
        {
            txtNome.Enabled = ativar;
            chkPrincipal.Enabled = ativar;

            if (ativar)
                txtNome.Focus();
        }

        protected override void LimparCampos()
        {
            txtCodigo.Text = "";
            txtNome.Text = "";
            chkPrincipal.Checked = false;
        }

        protected override Retorno VerificarCampos()
        {
            // Only an empty name is rejected; the designer upper-cases what is typed and limits
            // typing to 60 characters.
            if (txtNome.Text == "")
                return new Retorno(false, "A descrição deve ser informada!");

            return new Retorno(true);
        }

        /// <summary>
        /// An empty code box leaves Codigo unset, as for a new record; otherwise long.Parse reads
        /// it and throws on non-numeric text.
        /// </summary>
        protected override object ObterObjetoTela()
        {
            CentroCusto entidade = new CentroCusto();

            if (txtCodigo.Text != "")
                entidade.Codigo = long.Parse(txtCodigo.Text);

            entidade.Nome = txtNome.Text;
            entidade.Principal = chkPrincipal.Checked;

            return entidade;
        }

        /// <summary>
        /// Casts without checking the type. A Codigo of 0 or less leaves the code box untouched, so
        /// it keeps any earlier text unless LimparCampos emptied it.
        /// </summary>
        protected override void PreencherTela(object entidade)
        {
            var objTela = (CentroCusto)entidade;

            if (objTela.Codigo > 0)
                txtCodigo.Text = objTela.Codigo.ToString();

            txtNome.Text = objTela.Nome;
            chkPrincipal.Checked = objTela.Principal;
        }
        #endregion
    }
}
