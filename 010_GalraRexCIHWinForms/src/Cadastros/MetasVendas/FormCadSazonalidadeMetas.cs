/*
 * Lets the user create, change and delete the periods a sales target runs over, on top of the
 * shared record screen FormCadastro. The constructor sets the record kind, call mode, controller
 * and any starting entity, points the base's control fields at this form's controls, and only then
 * starts the screen. Every button handler only forwards to the matching base operation. The
 * overrides give the base what is specific to this record: which fields to enable and clear, when
 * a save must be refused, how an entity is built from the fields and how one is shown.
 */
using GalraRex.Controle.Controladores.Cadastros.MetasVendas;
using GalraRex.DominioProblema.Cadastros.MetasVendas;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Views;
using JalteTia.DominioProblema;
using System;

namespace GalraRex.CIH_WinForms.Cadastros.MetasVendas
{
    /// <summary>
    /// Maintenance of the periods a sales target runs over (yearly down to weekly).
    /// </summary>
    public partial class FormCadSazonalidadeMetas : FormCadastro
    {
        #region "Construtor"

        /// <summary>
        /// Both parameters are optional: with none given, the screen opens in the default mode with
        /// no entity in Entidade.
        /// </summary>
        public FormCadSazonalidadeMetas(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Padrao, SazonalidadeMetas entidade = null)
        {
            InitializeComponent();

            TipoCadastro = ETipoCadastro.SazonalidadeMetas;
            TipoChamada = tipoChamada;
            Controlador = new ControladorCadSazonalidadeMetas();
            Entidade = entidade;

            // This runs before IniciarTela so the base's control fields already point at this
            // form's controls when the screen starts.
            PreencherComponentesPai();
            IniciarTela();
        }
        #endregion

        #region "Legendas"

        /// <summary>
        /// The base declares fields with these same names, so each one is copied across; the base
        /// then works on the controls the designer created for this form.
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
        /// Only the description and the type are switched, so txtCodigo stays as the base leaves
        /// it; focus moves to the description only when editing is turned on.
        /// </summary>
        protected override void AtivarEdicaoCampos(bool ativar)
        {
            txtDescricao.Enabled = ativar;
            cboTipo.Enabled = ativar;

            if (ativar)
                txtDescricao.Focus();
        }

        protected override void LimparCampos()
        {
            txtCodigo.Text = "";
            txtDescricao.Text = "";
            // Index -1 leaves no type chosen, which VerificarCampos refuses until the user picks
            // one.
            cboTipo.SelectedIndex = -1;
        }

        protected override Retorno VerificarCampos()
        {
            // The checks run in order and return on the first failure. Only an exactly empty text
            // fails, so a description made of spaces passes.
            if (txtDescricao.Text == "")
                return new Retorno(false, "A descrição deve ser informada!");
            else if (cboTipo.SelectedIndex < 0)
                return new Retorno(false, "O tipo deve ser informado!");

            return new Retorno(true);
        }

        /// <summary>
        /// The combo lists the period names that SazonalidadeMetas reads and writes by text.
        /// </summary>
        protected override object ObterObjetoTela()
        {
            SazonalidadeMetas entidade = new SazonalidadeMetas();

            // An empty code leaves Codigo at its default; a fresh entity is built from the fields
            // on each call rather than from Entidade.
            if (txtCodigo.Text != "")
                entidade.Codigo = long.Parse(txtCodigo.Text);

            entidade.Descricao = txtDescricao.Text;
            entidade.DefinirTipoPelaDescricao(cboTipo.Text);

            return entidade;
        }

        protected override void PreencherTela(object entidade)
        {
            var objTela = (SazonalidadeMetas)entidade;

            // A code of 0 or less does not touch txtCodigo, so any text already in it stays.
            if (objTela.Codigo > 0)
                txtCodigo.Text = objTela.Codigo.ToString();

            txtDescricao.Text = objTela.Descricao;
            // If the spelled-out type is not among the combo items, IndexOf returns -1 and the
            // selection is cleared instead of failing.
            cboTipo.SelectedIndex = cboTipo.Items.IndexOf(objTela.ObterTipoPorExtenso());
        }
        #endregion
    }
}
