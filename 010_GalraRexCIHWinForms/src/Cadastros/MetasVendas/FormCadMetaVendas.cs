/*
 * Edits a sales target: header fields, plus a working list of salesperson items, each with
 * optional product or supplier references. The items grid shows the list without the removed
 * entries. The reference grid shows the entries of whichever item row is current, so selection
 * changes and list edits both end by rebuilding one or both grids. PreencherTela loads a
 * MetaVendas and adopts its item list. ObterObjetoTela builds a MetaVendas from the fields and
 * hands back that same list.
 */
using GalraRex.CIH_WinForms.Consultas;
using GalraRex.Controle.Controladores.Cadastros.MetasVendas;
using GalraRex.DominioProblema.Cadastros.MetasVendas;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Logistica;
using GalraRex.DominioProblema.Papel;
using GalraRex.DominioProblema.Views;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Cadastros.MetasVendas
{
    /// <summary>
    /// Maintenance of the sales targets: a target over a seasonality, with one item per
    /// salesperson and, for targets by product or by supplier, the products or suppliers of each
    /// item. Stored items and references that are taken out are only marked Removido, so the
    /// mapper deletes their rows when the target is saved.
    /// </summary>
    public partial class FormCadMetaVendas : FormCadastro
    {
        /// <summary>
        /// Working list behind both grids; it also keeps entries flagged Removido, which the grids
        /// hide. LimparCampos and PreencherTela replace it rather than clear it, so after
        /// PreencherTela it is the loaded entity's own list.
        /// </summary>
        private List<MetaVendasItem> Itens = new List<MetaVendasItem>();

        #region "Construtor"

        /// <summary>
        /// InitializeComponent must run first, because PreencherComponentesPai reads the designer
        /// controls and would otherwise hand null to the base. IniciarTela runs last, once the
        /// type, call mode, controller and entity are set.
        /// </summary>
        public FormCadMetaVendas(ETipoChamadaCadastro tipoChamada = ETipoChamadaCadastro.Padrao, MetaVendas entidade = null)
        {
            InitializeComponent();

            TipoCadastro = ETipoCadastro.MetaVendas;
            TipoChamada = tipoChamada;
            Controlador = new ControladorCadMetaVendas();
            Entidade = entidade;

            PreencherComponentesPai();
            IniciarTela();
        }
        #endregion

        #region "Legendas"

        /// <summary>
        /// Gives the base class this form's own buttons, code box and key captions, so the base's
        /// shared code works on the controls that are actually shown.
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
        /// Each button handler just forwards to the base operation of the same name.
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

        #region "Itens"

        /// <summary>
        /// The cast holds because the constructor always sets Controlador to a
        /// ControladorCadMetaVendas.
        /// </summary>
        private ControladorCadMetaVendas ControladorMeta
        {
            get { return (ControladorCadMetaVendas)Controlador; }
        }

        /// <summary>
        /// The combo's order follows ETipoMeta: Valor, Produto, Fornecedor.
        /// </summary>
        private ETipoMeta TipoSelecionado
        {
            // An index of -1 (nothing selected) maps to no named value, and LimparCampos sets
            // index 0 to avoid that.
            get { return (ETipoMeta)cboTipo.SelectedIndex; }
        }

        private List<MetaVendasItem> ItensVisiveis
        {
            // Builds a new filtered list on each call, in the order rows were added to the grid.
            // So grid row n is entry n here: with Itens [A, B removed, C], row 1 is C.
            get { return Itens.Where(i => !i.Removido).ToList(); }
        }

        private MetaVendasItem ItemSelecionado
        {
            // This is only right while the grid was last filled from the current Itens. Any change
            // to Itens must be followed by PreencherGradeItens, or the row index can point at the
            // wrong item or past the end.
            get { return gridItens.CurrentRow == null ? null : ItensVisiveis[gridItens.CurrentRow.Index]; }
        }

        private void PreencherGradeItens()
        {
            // Under Mono, clearing raises SelectionChanged with the old row still current.
            gridItens.CurrentCell = null;
            gridItens.Rows.Clear();

            foreach (MetaVendasItem item in ItensVisiveis)
                gridItens.Rows.Add(item.Vendedor.Codigo, item.Vendedor.Nome, item.Valor.ToString("N2"));

            // Clearing and refilling moves the current row, so the references are rebuilt for
            // whichever item is now current, or left empty when there is none.
            PreencherGradeReferencias();
        }

        private void PreencherGradeReferencias()
        {
            gridReferencias.Rows.Clear();
            MetaVendasItem item = ItemSelecionado;

            if (item == null)
                return;

            // Row order here is the index order that bRemoverReferencia_Click relies on.
            foreach (MetaVendasFornecedorProduto referencia in item.MetasFornecedorProduto.Where(r => !r.Removido))
                gridReferencias.Rows.Add(referencia.CodigoReferencia, referencia.NomeReferencia, referencia.Valor.ToString("N2"));
        }

        private void gridItens_SelectionChanged(object sender, EventArgs e)
        {
            // Under Mono, disposing the form raises it after gridReferencias lost its columns.
            if (!Disposing)
                PreencherGradeReferencias();
        }

        /// <summary>
        /// Products and suppliers are only set per item on targets of those types.
        /// </summary>
        private void cboTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The reference controls are on only for product or supplier targets, and only in edit
            // mode. The code reads edit mode from txtDescricao.Enabled.
            bool referencias = TipoSelecionado != ETipoMeta.Valor;

            // This caption also feeds the alert in bAdicionarReferencia_Click, which reads "O
            // fornecedor deve ser informado!" for supplier targets.
            lblReferencia.Text = TipoSelecionado == ETipoMeta.Fornecedor ? "Fornecedor" : "Produto";
            txtCodigoReferencia.Enabled = referencias && txtDescricao.Enabled;
            txtValorReferencia.Enabled = referencias && txtDescricao.Enabled;
            bAdicionarReferencia.Enabled = referencias && txtDescricao.Enabled;
            bRemoverReferencia.Enabled = referencias && txtDescricao.Enabled;
        }

        private void txtCodigoSazonalidade_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            // An empty code opens the search dialog. If the dialog is closed without a choice, the
            // code stays empty and the description is simply cleared, with no alert.
            if (txtCodigoSazonalidade.Text == "")
                txtCodigoSazonalidade.Text = Consultar(ETipoCadastro.SazonalidadeMetas);

            PreencherSazonalidade();
        }

        private Retorno PreencherSazonalidade()
        {
            // Text that is not numeric is treated as not found. For "12a": seasonality null, text
            // not empty, so an alert is shown, the code is cleared and the result is false. An
            // empty code returns true.
            SazonalidadeMetas sazonalidade = UtilitarioNumerico.IsNumeric(txtCodigoSazonalidade.Text)
                ? ControladorMeta.ObterSazonalidade(long.Parse(txtCodigoSazonalidade.Text))
                : null;

            txtDescricaoSazonalidade.Text = sazonalidade != null ? sazonalidade.Descricao : "";

            if (sazonalidade == null && txtCodigoSazonalidade.Text != "")
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado");
                txtCodigoSazonalidade.Text = "";
                return new Retorno(false, "Registro não encontrado!");
            }

            return new Retorno(true);
        }

        private void txtCodigoVendedor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            if (txtCodigoVendedor.Text == "")
                txtCodigoVendedor.Text = Consultar(ETipoCadastro.Funcionario);

            Funcionario vendedor = ObterVendedor();
            // The comparisons cast to object so they test the reference itself, not any == that
            // Funcionario may define.
            txtNomeVendedor.Text = (object)vendedor != null ? vendedor.Nome : "";

            if ((object)vendedor == null && txtCodigoVendedor.Text != "")
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado");
                txtCodigoVendedor.Text = "";
            }
        }

        private Funcionario ObterVendedor()
        {
            return UtilitarioNumerico.IsNumeric(txtCodigoVendedor.Text)
                ? ControladorMeta.ObterFuncionario(long.Parse(txtCodigoVendedor.Text))
                : null;
        }

        private void txtCodigoReferencia_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            if (txtCodigoReferencia.Text == "")
                txtCodigoReferencia.Text = Consultar(TipoSelecionado == ETipoMeta.Fornecedor ? ETipoCadastro.Fornecedor : ETipoCadastro.Produto);

            txtNomeReferencia.Text = ObterNomeReferencia() ?? "";

            if (txtNomeReferencia.Text == "" && txtCodigoReferencia.Text != "")
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Registro não encontrado");
                txtCodigoReferencia.Text = "";
            }
        }

        /// <summary>
        /// Suppliers are keyed by number and products by text; null when the code is not found.
        /// </summary>
        private string ObterNomeReferencia()
        {
            if (TipoSelecionado == ETipoMeta.Fornecedor)
            {
                Fornecedor fornecedor = UtilitarioNumerico.IsNumeric(txtCodigoReferencia.Text)
                    ? ControladorMeta.ObterFornecedor(long.Parse(txtCodigoReferencia.Text))
                    : null;
                return fornecedor?.RazaoSocial;
            }

            // Any non-empty text is passed to the product lookup as it is; there is no numeric
            // check here.
            return txtCodigoReferencia.Text == "" ? null : ControladorMeta.ObterProduto(txtCodigoReferencia.Text)?.Nome;
        }

        private string Consultar(ETipoCadastro tipo)
        {
            FormConsultaCadastroGeral tela = new FormConsultaCadastroGeral(tipo);
            // Modal. The chosen code is read before Dispose, and a null code becomes "".
            tela.ShowDialog(this);
            string codigo = tela.CodigoSelecionadoS ?? "";
            tela.Dispose();

            return codigo;
        }

        private void bAdicionarItem_Click(object sender, EventArgs e)
        {
            double valor;
            // The salesperson is looked up again from the code box at click time, so a code typed
            // without pressing Enter is accepted. A salesperson already in the list is added again
            // as a separate item.
            Funcionario vendedor = ObterVendedor();

            if ((object)vendedor == null)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "O vendedor deve ser informado!");
                return;
            }

            // Parsed with the current culture. Any text that fails leaves Itens unchanged.
            if (!double.TryParse(txtValorItem.Text, out valor))
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "O valor da meta do vendedor deve ser numérico!");
                return;
            }

            MetaVendasItem item = new MetaVendasItem();
            item.Vendedor = vendedor;
            item.Valor = valor;
            // Provisional; ObterObjetoTela overwrites every item's Tipo with the header type.
            item.Tipo = TipoSelecionado;
            Itens.Add(item);

            txtCodigoVendedor.Text = "";
            txtNomeVendedor.Text = "";
            txtValorItem.Text = "";
            PreencherGradeItens();
            // Adding appended the new item, so the last row is it. Making that row current shows
            // its empty references and makes it the target of the next bAdicionarReferencia_Click.
            gridItens.CurrentCell = gridItens.Rows[gridItens.Rows.Count - 1].Cells[0];
        }

        private void bRemoverItem_Click(object sender, EventArgs e)
        {
            MetaVendasItem item = ItemSelecionado;

            if (item == null)
                return;

            // Codigo above zero marks an item that already has a stored row, so it is only
            // flagged. An unsaved item, with Codigo 0, is just dropped from the list.
            if (item.Codigo > 0)
                item.Removido = true;
            else
                Itens.Remove(item);

            PreencherGradeItens();
        }

        private void bAdicionarReferencia_Click(object sender, EventArgs e)
        {
            double valor;
            MetaVendasItem item = ItemSelecionado;
            // The name is looked up from the current code text, so the code and name stored below
            // come from the same text.
            string nome = ObterNomeReferencia();

            if (item == null)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "Selecione o vendedor da meta!");
                return;
            }

            if (nome == null)
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "O " + lblReferencia.Text.ToLower() + " deve ser informado!");
                return;
            }

            if (!double.TryParse(txtValorReferencia.Text, out valor))
            {
                UtilitarioMensagens.MostrarMensagemAlerta(this, "O valor da meta deve ser numérico!");
                return;
            }

            MetaVendasFornecedorProduto referencia = new MetaVendasFornecedorProduto();
            // For an item not yet saved this is 0.
            referencia.CodigoItem = item.Codigo;
            referencia.CodigoReferencia = txtCodigoReferencia.Text;
            referencia.NomeReferencia = nome;
            referencia.Valor = valor;
            item.MetasFornecedorProduto.Add(referencia);

            txtCodigoReferencia.Text = "";
            txtNomeReferencia.Text = "";
            txtValorReferencia.Text = "";
            PreencherGradeReferencias();
        }

        private void bRemoverReferencia_Click(object sender, EventArgs e)
        {
            MetaVendasItem item = ItemSelecionado;

            if (item == null || gridReferencias.CurrentRow == null)
                return;

            // Indexes the same filtered order PreencherGradeReferencias used, so grid row n is the
            // nth reference not removed.
            MetaVendasFornecedorProduto referencia = item.MetasFornecedorProduto.Where(r => !r.Removido).ToList()[gridReferencias.CurrentRow.Index];

            // Same rule as for items: stored references are flagged, new ones are removed
            // outright.
            if (referencia.Codigo > 0)
                referencia.Removido = true;
            else
                item.MetasFornecedorProduto.Remove(referencia);

            PreencherGradeReferencias();
        }
        #endregion

        #region "Demais Métodos"

        protected override void AtivarEdicaoCampos(bool ativar)
        {
            txtDescricao.Enabled = ativar;
            txtCodigoSazonalidade.Enabled = ativar;
            cboTipo.Enabled = ativar;
            txtRazao.Enabled = ativar;
            txtCodigoVendedor.Enabled = ativar;
            txtValorItem.Enabled = ativar;
            bAdicionarItem.Enabled = ativar;
            bRemoverItem.Enabled = ativar;
            // Runs after txtDescricao.Enabled is set, because the handler reads it as the
            // edit-mode flag when switching the reference controls.
            cboTipo_SelectedIndexChanged(cboTipo, EventArgs.Empty);

            if (ativar)
                txtDescricao.Focus();
        }

        protected override void LimparCampos()
        {
            txtCodigo.Text = "";
            txtDescricao.Text = "";
            txtCodigoSazonalidade.Text = "";
            txtDescricaoSazonalidade.Text = "";
            cboTipo.SelectedIndex = 0;
            // Starts at "0" so the short check in VerificarCampos passes when the user never
            // touches it.
            txtRazao.Text = "0";
            txtCodigoVendedor.Text = "";
            txtNomeVendedor.Text = "";
            txtValorItem.Text = "";
            txtCodigoReferencia.Text = "";
            txtNomeReferencia.Text = "";
            txtValorReferencia.Text = "";

            // A new list, not Clear, so a list taken from an entity in PreencherTela or handed out
            // by ObterObjetoTela is left unchanged.
            Itens = new List<MetaVendasItem>();
            PreencherGradeItens();
        }

        protected override Retorno VerificarCampos()
        {
            // Only checks that the text fits a short: "40000" is rejected, since short ends at
            // 32767.
            short razao;

            if (txtDescricao.Text == "")
                return new Retorno(false, "A descrição deve ser informada!");
            else if (txtCodigoSazonalidade.Text == "")
                return new Retorno(false, "A sazonalidade deve ser informada!");
            else if (!UtilitarioNumerico.IsNumeric(txtCodigoSazonalidade.Text))
                return new Retorno(false, "O código da sazonalidade deve ser numérico!");
            else if (!short.TryParse(txtRazao.Text, out razao))
                return new Retorno(false, "A razão deve ser numérica!");

            return new Retorno(true);
        }

        /// <summary>
        /// Uses long.Parse and short.Parse, which throw on bad text. So VerificarCampos must have
        /// passed before this is called.
        /// </summary>
        protected override object ObterObjetoTela()
        {
            MetaVendas entidade = new MetaVendas();

            // A new target has an empty code box, so Codigo keeps its default.
            if (txtCodigo.Text != "")
                entidade.Codigo = long.Parse(txtCodigo.Text);

            entidade.Descricao = txtDescricao.Text;
            entidade.CodigoSazonalidade = long.Parse(txtCodigoSazonalidade.Text);
            entidade.Tipo = TipoSelecionado;
            entidade.Razao = short.Parse(txtRazao.Text);

            // Every entry gets the header's code and type, including entries flagged Removido.
            foreach (MetaVendasItem item in Itens)
            {
                item.CodigoMetaVendas = entidade.Codigo;
                item.Tipo = entidade.Tipo;
            }

            // The entity receives the working list itself, not a copy.
            entidade.Itens = Itens;

            return entidade;
        }

        protected override void PreencherTela(object entidade)
        {
            var objTela = (MetaVendas)entidade;

            // A code of zero leaves txtCodigo as it was, rather than clearing it.
            if (objTela.Codigo > 0)
                txtCodigo.Text = objTela.Codigo.ToString();

            txtDescricao.Text = objTela.Descricao;
            txtCodigoSazonalidade.Text = objTela.CodigoSazonalidade.ToString();
            // Fills the seasonality description. A code that is not found raises the alert and
            // clears the code box.
            PreencherSazonalidade();
            // Maps the type to the combo position, which follows the ETipoMeta order.
            cboTipo.SelectedIndex = (int)objTela.Tipo;
            txtRazao.Text = objTela.Razao.ToString();

            // Edits to the grids now change objTela.Itens directly.
            Itens = objTela.Itens;
            PreencherGradeItens();
        }
        #endregion
    }
}
