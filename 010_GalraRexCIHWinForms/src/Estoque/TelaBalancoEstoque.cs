/*
 * Windows Forms screen for working on a stock balance: an item grid with search and per-item count
 * selection, a tab for creating and managing counts per user, an import tab for collector files,
 * and a notes tab. The form is the view half of a controller created in the constructor with the
 * form itself: the controller reads and fills the screen through the public properties, and the
 * button and menu handlers forward each user action to it. The _flagcombo field is set while
 * combos are being filled so that selection-change handlers ignore those changes. The two lookup
 * editors of the item grid are torn down before every search or select-all and rebuilt afterwards,
 * so the grid is refreshed without them attached.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GalraRex.CIH_WinForms.Autenticacao;
using GalraRex.CIH_WinForms.Controles;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Estoque;
using GalraRex.Controle.Interfaces.Controladores.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Uteis;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Utilitários;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;
using JalteTia.Enumeradores.Apresentacao;


namespace GalraRex.CIH_WinForms.Estoque
{
    /// <summary>
    /// Implements the screen interfaces the controller talks to. Most members are thin
    /// pass-throughs to controls or binding sources, so whatever the controller assigns shows up
    /// directly in the bound grids and combos.
    /// </summary>
    public class TelaBalancoEstoque : FormBaseWin, IFormularioBalancoEstoque, ITela
    {
        private IControladorFormularioBalancoEstoque _controlador;
        private RepositoryItemGridLookUpEdit _lkpReferenciaItem;
        private RepositoryItemGridLookUpEdit _lkpCodBarrasItem;
        /// <summary>
        /// Active editor of the last lookup cell opened in the item grid, captured in
        /// gridView1_ShownEditor.
        /// </summary>
        private BaseEdit _editorAtualGridItens;
        private bool _checkboxSelecionarTodosMarcada = false;
        private IContagemBalanco _contagemItensSemContagem; 

        /// <summary>
        /// The controller is created before InitializeComponent, but it is only used after the
        /// controls exist, starting with PreencheComboBalanco. The balance combo is filled with
        /// _flagcombo raised, so its change handler does not run. For that reason
        /// RecuperaBalancoCombo is called explicitly afterwards to load the first balance.
        /// </summary>
        public TelaBalancoEstoque()
        {
            _controlador = CriadorControladorTela.CrieControladorFromularioBalancoEstoque(this);
            InitializeComponent();
            PreencheComboBalanco();
            AtualizeComboContagens();
            PreencheComboPesquisa();
            PrepareAutoCompleteUsuario();
            _controlador.RecuperaBalancoCombo();
            PreencheComboImportacaoContagem();
            PreencheComboTipoCodigoDeBarras();
            Enter2Tab = false;
        } 

        /// <summary>
        /// Fills the count combo with the counts of the selected balance and selects the first one.
        /// The controller's list is copied into a new List, so a null list throws here. When the
        /// list is empty, both the index and the text are cleared, so no stale count stays visible.
        /// </summary>
        public void AtualizeComboContagens()
        {
            IList<IContagemBalanco> contagens = _controlador.ContagensBalancoSelecionado();

            cboContagemFechamento.DataSource = new List<IContagemBalanco>(contagens);

            if (cboContagemFechamento.Items.Count > 0)
                cboContagemFechamento.SelectedItem = cboContagemFechamento.Items[0];
            else
            {
                cboContagemFechamento.SelectedIndex = -1;
                cboContagemFechamento.Text = "";
            }

            cboContagemFechamento.Refresh();
        }
        /// <summary>
        /// Raises _flagcombo while binding so the SelectedValueChanged handler skips these
        /// programmatic selections. Display and value members are the Descricao and Identificador
        /// properties of each balance.
        /// </summary>
        public void PreencheComboBalanco()
        {
            _flagcombo = 1;
            IList<IBalancoEstoque> balancos = _controlador.RetornaBalanco();
            if (balancos == null || balancos.Count == 0) return;
            cbobalanco.DataSource = balancos;
            cbobalanco.DisplayMember = "Descricao";
            cbobalanco.ValueMember = "Identificador";
            cbobalanco.SelectedIndex = 0;
            _flagcombo = 0;
        }

        /// <summary>
        /// Same guarded fill as the balance combo. Here the first entry is selected only when the
        /// controller returned at least one count.
        /// </summary>
        public void PreencheComboImportacaoContagem()
        {
            _flagcombo = 1;
            cboContagemImportacao.DataSource = _controlador.RetornaContagemImportacao();
            cboContagemImportacao.DisplayMember = "Descricao";
            cboContagemImportacao.ValueMember = "Identificador";
            if (cboContagemImportacao.Items.Count > 0) cboContagemImportacao.SelectedIndex = 0;
            _flagcombo = 0;
        }

        /// <summary>
        /// Autocomplete for the user who will own a new count: at most 5 suggestions from the first
        /// typed character, and a numeric entry is looked up by identifier. This overrides the
        /// false set on the same flag in InitializeComponent.
        /// </summary>
        private void PrepareAutoCompleteUsuario()
        {
            autoCompleteUsuario.NomeTabelaBanco = CampoAutoCompleteUtil.GetTabelaUsuario();
            autoCompleteUsuario.CamposAutoComplete = CampoAutoCompleteUtil.GetCamposAutoCompleteUsuario();
            autoCompleteUsuario.MaximoItensAutoComplete = 5;
            autoCompleteUsuario.MinimoCaracteresAutoComplete = 1;
            autoCompleteUsuario.BuscarPorCampoIdentificadorQuandoValorNumerico = true;
        }

        /// <summary>
        /// Offers six search criteria with "Contem" preselected, then asks the controller for the
        /// searchable fields, which come back through CarregaComboPesquisa.
        /// </summary>
        private void PreencheComboPesquisa()
        {
            List<object> criterios = new List<object>();
            criterios.Add(ECriterioPesquisa.Contem);
            criterios.Add(ECriterioPesquisa.ComecaCom);
            criterios.Add(ECriterioPesquisa.MaiorQue);
            criterios.Add(ECriterioPesquisa.MenorQue);
            criterios.Add(ECriterioPesquisa.IgualA);
            criterios.Add(ECriterioPesquisa.Diferente);
            cboCriterio.DataSource = criterios;
            cboCriterio.SelectedIndex = 0;
            _controlador.DadosParaPesquisa();        }

        /// <summary>
        /// The form does its own Enter handling on key up. Enter moves focus to the next control
        /// (Shift+Enter to the previous one); Escape moves to the previous one (Shift+Escape to the
        /// next one). Every other key goes to the base handler.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                ProcessTabKey(!e.Shift);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                ProcessTabKey(e.Shift);
            }
            else
            {
                e.Handled = false;
                base.OnKeyUp(e);
            }
        }

        public IBarraDeProgresso BarraDeProgresso
        {
            get { return sbProgresBar1; }
        }

        /// <summary>
        /// Shares BSContagem with PrencheGridContagem, so both replace the rows of the counts grid.
        /// </summary>
        public IList Usuario
        {
            get { return BSContagem.DataSource as IList; }
            set { BSContagem.DataSource = value; }
        }

        /// <summary>
        /// Combo fill guard: 1 while a combo is being filled programmatically, 0 otherwise. The
        /// controller can set it through HabilitaFlag.
        /// </summary>
        private byte _flagcombo = 0;

        public byte HabilitaFlag
        {
            get { return _flagcombo; }
            set { _flagcombo = value; }
        }

        /// <summary>
        /// Null when nothing is selected. A selected item that is not an IBalancoEstoque makes the
        /// cast throw.
        /// </summary>
        public IBalancoEstoque BalancoSelecionado 
        {
            get
            {
                if (cbobalanco != null)
                    return (IBalancoEstoque) cbobalanco.SelectedItem;
                return null;
            }
        }

        public MetaDadosPesquisa RetornaComboPesquisa
        {
            get 
            {
                return cboCampo.SelectedItem as MetaDadosPesquisa;
            }
        }

        /// <summary>
        /// Binds the searchable fields and preselects the second entry, so the list must have at
        /// least two items or setting SelectedIndex throws.
        /// </summary>
        public IList<MetaDadosPesquisa> CarregaComboPesquisa
        {
            set 
            {
                cboCampo.DataSource = value;
                cboCampo.DisplayMember = "ValorVisao";
                cboCampo.ValueMember = "item";
                cboCampo.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// The "as" cast gives null when the selected entry is not an ECriterioPesquisa.
        /// </summary>
        public ECriterioPesquisa RetornaCriterioPesquisa 
        {
            get {
                return cboCriterio.SelectedItem as ECriterioPesquisa;
            }
        }

        public string AbertoFechado
        {
            get { return lblabertofechado.Valor; }
            set { lblabertofechado.Valor = value; }
        }

        /// <summary>
        /// Before the first assignment the binding source holds the type placeholder set in
        /// InitializeComponent, so this getter returns null until the controller supplies a list.
        /// </summary>
        public IList<IItemBalanco> ItensBalanco
        {
            get { return iItemBalancoBindingSource.DataSource as IList<IItemBalanco>; }
            set { iItemBalancoBindingSource.DataSource = value;}
        }

        public IList<IContagemItemBalanco> ContagemItemBalanco
        {
            get { return bsProdutoGradeSimples.DataSource as IList<IContagemItemBalanco>; }
            set { bsProdutoGradeSimples.DataSource = value; }
        }

        public IList<IContagemPorCodigoBarras> ContagemPorCodigoBarras
        {
            get { return BSCodigoBarras.DataSource as IList<IContagemPorCodigoBarras>; }
            set { BSCodigoBarras.DataSource = value; }
        }

        public string Condicao
        {
            get {return txtCondicao.Text; }
            set { txtCondicao.Text = value; }
        }

        /// <summary>
        /// Current of the binding source, so this is null when the grid has no rows.
        /// </summary>
        public IItemBalanco RetornaItemBalancoAtual
        {
            get { return (IItemBalanco)iItemBalancoBindingSource.Current; }
        }

        public IContagemItemBalanco RetornaContagemItemBalanco
        {
            get { return (IContagemItemBalanco)bsProdutoGradeSimples.Current; }
        }

        public bool SomenteItensComContagem
        {
            get { return ckbApresentarComContagem.Checked; }
        }

        /// <summary>
        /// The count chosen for items that have no count of their own, read straight from the combo
        /// filled by AtualizeComboContagens.
        /// </summary>
        public IContagemBalanco ContagemItensSemContagem
        {
            get { return cboContagemFechamento.SelectedItem as IContagemBalanco; }
        } 

        /// <summary>
        /// Commits the pending edit of the focused row of the item grid into its bound
        /// IItemBalanco.
        /// </summary>
        public void AtualizarItemAtualGridItens()
        {
            gridView1.UpdateCurrentRow();
        }

        public string Observacoes
        {
            get { return txtObservacoes.Text; }
        }

        public string NomeBalanco
        {
            get
            {
                return txtNomebalanco.Text;
            }
        }

        /// <summary>
        /// Clears and hides the group with the new-balance name, so NomeBalanco then returns an
        /// empty string.
        /// </summary>
        public void DesabilitaNomeBalano()
        {
            txtNomebalanco.Text = "";
            gbNomeBalanco.Visible = false;
        }

        public void LimpaCampos()
        {
            txtNomebalanco.Text = "";
            txtObservacoes.Text = "";
            txtCondicao.Text = "";
            txtNomeContagem.Text = "";
        }

        public string NovaContagem
        {
            get { return txtNomeContagem.Text; }
            set { txtNomeContagem.Text = value; }
        }

        public IList<IContagemBalanco> PrencheGridContagem
        {
            set { BSContagem.DataSource = value; }
        }

        public IContagemBalanco RetornaContagemGrid
        {
            get { return (IContagemBalanco)BSContagem.Current; }
        }

        private void BtnRemoverItemClick(object sender, EventArgs e)
        {
            _controlador.ExcluirContagem();
        }

        public bool chkAtualizaEstoque
        {
            get { return chk_atualizaestoque.Checked; }
            set { chk_atualizaestoque.Checked = value; }
        }

        public string CaminhoArquivo
        {
            get { return txtCaminhoArquivo.Text; }
            set { txtCaminhoArquivo.Text = value; }
        } 

        public IContagemBalanco ContagemImportacao
        {
            get { return (IContagemBalanco)cboContagemImportacao.SelectedItem; }
        }

        /// <summary>
        /// Empty text gives 0. Any other text is parsed as a 16-bit integer, so non-numeric text
        /// throws FormatException and values above 32767 throw OverflowException.
        /// </summary>
        public int QtdeCaracteres
        {
            get 
            {
                if (!String.IsNullOrEmpty(txtQtdeCaracteres.Text))
                    return Convert.ToInt16(txtQtdeCaracteres.Text);
                else return 0;
            }
        }

        /// <summary>
        /// Index 1 is "Outros Código". Index 0, or -1 when the typed text matches no item, passes
        /// false to the import.
        /// </summary>
        private void btnImportar_Click(object sender, EventArgs e)
        {
            _controlador.AtualizaImportacaoColetor(cbTipoCodigoBarras.SelectedIndex == 1);
        }

        /// <summary>
        /// The order matters: the editors must be instantiated before they are configured, and
        /// configured before they are attached to the columns.
        /// </summary>
        private void InicializarEditoresGridItens()
        {
            InstanciarEditoresGridItens();
            InicializarEditorReferencia();
            InicializarEditorReferenciaCodBarras();
            AssociarColunasDaGridItensAEditores();
        }
        /// <summary>
        /// The fields are nulled and the grid's repository list is emptied. The next
        /// InicializarEditoresGridItens therefore builds fresh editors with fresh event
        /// subscriptions, so handlers are not subscribed twice.
        /// </summary>
        private void RemoverEditoresGridItens()
        {
            RemoverEditorReferencia();
            DesassociarColunasDaGridItensAEditores();
        }

        /// <summary>
        /// Clear empties the grid's whole repository collection, including the check-box item
        /// registered in InitializeComponent. Only the two lookup editors are added back.
        /// </summary>
        private void DesassociarColunasDaGridItensAEditores()
        {
            grid.RepositoryItems.Clear();
        }


        /// <summary>
        /// Lookup for the barcode cell, bound to the barcode counts the controller loads when the
        /// cell editor opens. It shows barcode, quantity and count, and the barcode string is both
        /// the displayed text and the stored value.
        /// </summary>
        private void InicializarEditorReferenciaCodBarras()
        {
            _lkpCodBarrasItem.DataSource = BSCodigoBarras;
            _lkpCodBarrasItem.PopupFormWidth = 300;
            _lkpCodBarrasItem.View.Columns.Clear();
            GridColumn colRef = _lkpCodBarrasItem.View.Columns.AddField("CodigoBarras.Codigobarras");
            colRef.VisibleIndex = 0;
            colRef.Caption = "Código Barras";
            colRef.Width = 80;
            GridColumn coLd = _lkpCodBarrasItem.View.Columns.AddField("QuantidadeContada");
            coLd.VisibleIndex = 1;
            coLd.Caption = "Quantidade";
            coLd.Width = 100;
            GridColumn colContagem = _lkpCodBarrasItem.View.Columns.AddField("ContagemBalanco.Contagem");
            colContagem.VisibleIndex = 2;
            colContagem.Caption = "Contagem";
            colContagem.Width = 100;

            _lkpCodBarrasItem.DisplayMember = "CodigoBarras.Codigobarras";
            _lkpCodBarrasItem.ValueMember = "CodigoBarras.Codigobarras";

            _lkpCodBarrasItem.TextEditStyle = TextEditStyles.Standard;
            _lkpCodBarrasItem.AutoComplete = false;
            _lkpCodBarrasItem.HideSelection = false;
            _lkpCodBarrasItem.NullText = String.Empty;
            _lkpCodBarrasItem.EditValueChanged+=new EventHandler(_lkpCodBarrasItem_EditValueChanged);
            _lkpCodBarrasItem.ProcessNewValue += new ProcessNewValueEventHandler(_lkpCodBarrasItem_ProcessNewValue);
            _lkpCodBarrasItem.Closed += new ClosedEventHandler(_lkpCodBarrasItem_Closed);
        }

        private void _lkpCodBarrasItem_Closed(object sender, ClosedEventArgs closedEventArgs)
        {

        }

        private void RemoverEditorReferencia()
        {
            _lkpReferenciaItem = null;
            _lkpCodBarrasItem = null;
        }
        /// <summary>
        /// Lookup for the count cell, bound to the per-item counts in bsProdutoGradeSimples. The
        /// count number (ContagemBalanco.Contagem) is both the displayed text and the value written
        /// to the IdentificadorContagemSelecionada column.
        /// </summary>
        private void InicializarEditorReferencia()
        {

            _lkpReferenciaItem.DataSource = bsProdutoGradeSimples;
            _lkpReferenciaItem.PopupFormWidth = 410;
            _lkpReferenciaItem.View.Columns.Clear();
            GridColumn colRef = _lkpReferenciaItem.View.Columns.AddField("ContagemBalanco.Contagem");
            colRef.VisibleIndex = 0;
            colRef.Caption = "Contagem";
            colRef.Width = 50;
            GridColumn colCod = _lkpReferenciaItem.View.Columns.AddField("ContagemBalanco.Usuario.Codigo");
            colCod.VisibleIndex = 1;
            colCod.Caption = "Código";
            colCod.Visible = false;
            colRef.Width = 80;
            GridColumn coLd = _lkpReferenciaItem.View.Columns.AddField("ContagemBalanco.Usuario.Login");
            coLd.VisibleIndex = 2;
            coLd.Caption = "Nome";
            coLd.Width = 120;
            GridColumn coQtde = _lkpReferenciaItem.View.Columns.AddField("QuantidadeContada");
            coQtde.VisibleIndex = 3;
            coQtde.Caption = "Qtd.Contada";
            coQtde.Width = 100;
            GridColumn colSelecionado = _lkpReferenciaItem.View.Columns.AddField("Selecionado");
            colSelecionado.VisibleIndex = 4;
            colSelecionado.Caption = "Selecionado";
            colRef.Width = 60;
            colSelecionado.Visible = true;
            _lkpReferenciaItem.DisplayMember = "ContagemBalanco.Contagem";
            _lkpReferenciaItem.ValueMember = "ContagemBalanco.Contagem";

            _lkpReferenciaItem.TextEditStyle = TextEditStyles.Standard;
            _lkpReferenciaItem.AutoComplete = false;
            _lkpReferenciaItem.HideSelection = false;
            _lkpReferenciaItem.NullText = String.Empty;
            _lkpReferenciaItem.EditValueChanged+=new EventHandler(_lkpReferenciaItem_EditValueChanged);
             _lkpReferenciaItem.ProcessNewValue += new ProcessNewValueEventHandler(_lkpReferenciaItem_ProcessNewValue);
        }

        /// <summary>
        /// When a count is picked, the chosen count number is converted to Int64 and handed to the
        /// controller, so a non-numeric value would throw. An Enter keystroke is then queued to the
        /// focused control, the same key OnKeyUp handles.
        /// </summary>
        private void _lkpReferenciaItem_EditValueChanged(object sender, EventArgs e)
        {
            GridLookUpEdit ed = (GridLookUpEdit)sender;
            //atualiza cod referencia
            if (ed.EditValue != null)
            {
                string strcod = ed.EditValue.ToString();
                _controlador.SelecionarProdutoPeloCampoReferencia(Convert.ToInt64(strcod));
                SendKeys.Send("{ENTER}");
            }
        }

        /// <summary>
        /// Marks the event handled, telling the editor that typed text not found in the lookup list
        /// has been dealt with.
        /// </summary>
        private void _lkpReferenciaItem_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            e.Handled = true;
        }
        private void _lkpCodBarrasItem_EditValueChanged(object sender, EventArgs e)
        {
            GridLookUpEdit ed = (GridLookUpEdit)sender;
        }
        private void _lkpCodBarrasItem_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            e.Handled = true;
        }
        private void InstanciarEditoresGridItens()
        {
            _lkpReferenciaItem = new RepositoryItemGridLookUpEdit();
            _lkpCodBarrasItem = new RepositoryItemGridLookUpEdit();
        }

        /// <summary>
        /// Columns are found by the Name of the designer columns. The editors are registered with
        /// the grid before each one is attached to its column.
        /// </summary>
        private void AssociarColunasDaGridItensAEditores()
        {
            grid.RepositoryItems.AddRange(new RepositoryItem[] { _lkpReferenciaItem });
            gridView1.Columns.ColumnByName(colcontagem.Name).ColumnEdit = _lkpReferenciaItem;

            grid.RepositoryItems.AddRange(new RepositoryItem[] { _lkpCodBarrasItem });
            gridView1.Columns.ColumnByName(colcodbarras.Name).ColumnEdit = _lkpCodBarrasItem;
        }

        /// <summary>
        /// Runs each time a cell editor opens. For the count column, the controller loads the
        /// counts of the current item into the lookup's source before the user picks, and the item
        /// is marked as changed. For the barcode column, only the barcode counts are loaded.
        /// Editing the selection check box also marks the item as changed. The column names
        /// compared here must match the Name values set in InitializeComponent.
        /// </summary>
        private void gridView1_ShownEditor(object sender, EventArgs e)
        {
            GridView view = (GridView)grid.FocusedView;
            if (view.FocusedColumn.Name == "colcontagem" )
            {
                _controlador.CarregaSubGridSelecionado(RetornaItemBalancoAtual);      

                _editorAtualGridItens = ( (GridView) sender).ActiveEditor;
                _controlador.MarcaItemAlterado();         
            }
            //inclusão do contexto de código de barras, na coluna, para ser populado
            //quando necessário
            else if (view.FocusedColumn.Name == "colcodbarras")
            {                
                _controlador.CarregaSubGridCodBarras(RetornaItemBalancoAtual);
                _editorAtualGridItens = ((GridView)sender).ActiveEditor;          
            }
            else if (view.FocusedColumn.Name == "colContidoBalanco")
                _controlador.MarcaItemAlterado();	
        }

        private void BtnpesquisarClick(object sender, EventArgs e)
        {
            RealizarPesquisa();
        }

        /// <summary>
        /// Ignored while a combo fill is in progress. Otherwise the controller loads the newly
        /// selected balance, and the count combo is rebuilt for it.
        /// </summary>
        private void CbobalancoSelectedValueChanged(object sender, EventArgs e)
        {
            if (_flagcombo == 1) return;
            _controlador.RecuperaBalancoCombo();
            AtualizeComboContagens();
        }

        private void MnuLimpaTelaClick(object sender, EventArgs e)
        {
            _controlador.LimpaTela();
        }

        private void MnuSairClick(object sender, EventArgs e)
        {
            Close();
        }

        private void MnuExcluirClick(object sender, EventArgs e)
        {
            _controlador.Excluir();
        }

        /// <summary>
        /// Moving focus out of the grid and refreshing its editor pushes any value still being
        /// edited into the row before the controller saves.
        /// </summary>
        private void BtnSalvarClick(object sender, EventArgs e)
        {
            txtCondicao.Focus();
            gridView1.RefreshEditor(true);            
            _controlador.Salvar();
        }

        private void MnuFecharClick(object sender, EventArgs e)
        {
            _controlador.FecharBalanco();
        }

        private void MnuNovoClick(object sender, EventArgs e)
        {
            MessageBox.Show(@"Não é possível abrir um novo balanço nesta tela! Utilize o novo Balanço", @"Atenção!");
        }

        private void BtnIniciarNovoBalClick(object sender, EventArgs e)
        {
            _controlador.Novo();
        }

        private void SbBtnFecharContagemClick(object sender, EventArgs e)
        {
            _controlador.FecharContagem();
        }

        private void SbbtnReabrirContagemClick(object sender, EventArgs e)
        {
            _controlador.ReabrirContagem();
        }

        /// <summary>
        /// The chosen path is only stored in the text box. Reading the file is left to the import.
        /// </summary>
        private void BtnBuscaArquivoClick(object sender, EventArgs e)
        {
           
            DialogResult result = openFileDialog1.ShowDialog();
            if(result == DialogResult.OK)
                CaminhoArquivo = openFileDialog1.FileName;
        }

        /// <summary>
        /// A null selection returns silently, while an empty selection shows a warning. Otherwise
        /// the selected code is parsed as Int64 and a count is started for that user, and the
        /// autocomplete is cleared for the next entry.
        /// </summary>
        private void BtnNovaContagemClick(object sender, EventArgs e)
        {
            if (autoCompleteUsuario.CodigoItemSelecionado == null)  return;
            if (autoCompleteUsuario.CodigoItemSelecionado.Equals(""))
            {
                 GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção", "Nenhum usuário informado", EnumeradorTipoMensagem.ADVERTENCIA);
                return;
            }
           
            _controlador.IniciaNovaContagem(Convert.ToInt64(autoCompleteUsuario.CodigoItemSelecionado)); 
            autoCompleteUsuario.Limpar();
        }

        /// <summary>
        /// Builds a password screen for this screen's description, with the requested permission
        /// and log message, and lets the controller decide whether access is granted.
        /// </summary>
        public bool ObterPermissao(DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoPermissao tipoPermissao, string mensagemLog)
        {
            Controle.Interfaces.CIH.Autenticacao.ITelaSenha telaSenha = new TelaSenhaNova(tipoPermissao, ETelaSistema.TelaBalancoEstoque.Descricao, mensagemLog);
            return _controlador.ObterPermissao(telaSenha);
        }

        /// <summary>
        /// Enter in the condition box runs the same search as the search button.
        /// </summary>
        private void txtCondicao_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                RealizarPesquisa();
        }

        /// <summary>
        /// The lookup editors are detached while the controller replaces the item list and the grid
        /// reloads its data, then rebuilt against the new data.
        /// </summary>
        private void RealizarPesquisa()
        {
            RemoverEditoresGridItens();
            _controlador.PesquisaItens();
            gridView1.RefreshData();
            InicializarEditoresGridItens();
        }

        /// <summary>
        /// For the selection column only, the header background is painted without its inner
        /// elements (caption and sort glyph). A check box showing the select-all state is drawn in
        /// their place, and the event is marked handled so the default header is not drawn.
        /// </summary>
        private void gridView1_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == colContidoBalanco)
            {
                e.Info.InnerElements.Clear();
                e.Painter.DrawObject(e.Info);
                DesenharCheckBox(e.Graphics, e.Bounds, _checkboxSelecionarTodosMarcada);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the view info and painter of the grid's check-box repository item, so the header
        /// box looks like the cell boxes. The GraphicsCache created for this draw is disposed right
        /// after painting.
        /// </summary>
        private void DesenharCheckBox(System.Drawing.Graphics g, Rectangle r, bool selecionar)
        {

            DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo info1 = repositoryItemCheckEdit1.CreateViewInfo() as DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo;
            DevExpress.XtraEditors.Drawing.CheckEditPainter painter1 = repositoryItemCheckEdit1.CreatePainter() as DevExpress.XtraEditors.Drawing.CheckEditPainter;
            info1.EditValue = selecionar;
            info1.Bounds = r;
            info1.CalcViewInfo(g);
            ControlGraphicsInfoArgs args = new ControlGraphicsInfoArgs(info1, new GraphicsCache(g), r);
            painter1.Draw(args);
            args.Cache.Dispose();
        }

        /// <summary>
        /// A single left click on the selection column header flips the select-all flag and applies
        /// it. Hit testing uses the current cursor position converted to grid coordinates.
        /// </summary>
        private void gridView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                GridHitInfo hi;
                Point pt = gridView1.GridControl.PointToClient(Control.MousePosition);
                hi = gridView1.CalcHitInfo(pt);
                if (hi.InColumn && hi.Column == colContidoBalanco)
                {
                    _checkboxSelecionarTodosMarcada = !_checkboxSelecionarTodosMarcada;
                    ModificarSelecaoTodosPedidos(_checkboxSelecionarTodosMarcada);
                }
            }
        }

        /// <summary>
        /// Sets ContidonoBalanco and Alterado on every item in the bound list, not only the rows
        /// visible under a filter. It returns early while the binding source still holds its type
        /// placeholder. The editors are rebuilt around the refresh, as in RealizarPesquisa.
        /// </summary>
        private void ModificarSelecaoTodosPedidos(bool valor)
        {
            IList<IItemBalanco> itensBalanco = iItemBalancoBindingSource.DataSource as IList<IItemBalanco>;
            if (itensBalanco == null) return;
            foreach (IItemBalanco itensBalanco1 in itensBalanco)
            {
                itensBalanco1.ContidonoBalanco = valor;
                itensBalanco1.Alterado = true;
            }
            RemoverEditoresGridItens();
            gridView1.RefreshData();
            InicializarEditoresGridItens();
        }

        /// <summary>
        /// Index 0 is the standard code and index 1 is "other". btnImportar_Click relies on this
        /// order.
        /// </summary>
        private void PreencheComboTipoCodigoDeBarras()
        {
            cbTipoCodigoBarras.Items.Add("Código Padronizado");
            cbTipoCodigoBarras.Items.Add("Outros Código");
            cbTipoCodigoBarras.SelectedIndex = 0;
        }

        /// <summary>
        /// Designer-created controls. The paired names describe the grid columns and binding
        /// sources bound in InitializeComponent.
        /// </summary>
        private SbTabledPanel barraprogresso;
        private TabPage tabPage1;
        private GridControl grid;
        private GridView gridView1;
        private GridColumn colcodigo;
        private GridColumn colcodbarras;
        private GridColumn coldescricao;
        private GridColumn colestoquedia;
        private GridColumn colcontagem;
        private GridColumn colqtdecontada;
        private GridColumn colgrupo;
        private SbLabel sbLabel1;
        private SbComboBox cbobalanco;
        private SbLabel sbLabel7;
        private SbLabel lblabertofechado;
        private SbGroupBox sbGroupBox2;
        private SbLabel sbLabel5;
        private SbLabel sbLabel4;
        private SbLabel sbLabel3;
        private SbComboBox cboCriterio;
        private SbComboBox cboCampo;
        private TabPage tabPage2;
        private SbTextEdit txtObservacoes;
        private ToolStrip menu;
        private ToolStripButton mnuNovo;
        private ToolStripButton mnuSair;
        private BindingSource iItemBalancoBindingSource;
        private BindingSource bsProdutoGradeSimples;
        private TextBox txtCondicao;
        private ToolStripButton mnuSalvar;
        private ToolStripButton mnuFechar;
        private ToolStripButton mnuExcluir;
        private ToolStripButton mnuLimpaTela;
        private SbGroupBox gbNomeBalanco;
        private TextBox txtNomebalanco;
        private Button btnIniciarNovoBal;
        private SbSimpleButton btnPesquisarTitulosVencidos;
        private System.Windows.Forms.ToolTip toolTip1;
        private TabPage tabPage3;
        private Label label2;
        private Label label1;
        private TextBox txtNomeContagem;
        private Button btnNovaContagem;
        private GridControl gridcontagem;
        private GridView gridView2;
        private GridColumn colCodIdentificador;
        private GridColumn colStatusContagem;
        private GridColumn colNomeContagem;
        private GridColumn colUsuarioContagem;
        private GridColumn colNomeUsuContagem;
        private AutoComplete autoCompleteUsuario;
        private BindingSource BSContagem;
        private SbSimpleButton btnRemoverItem;
        private SbSimpleButton sbBtnFecharContagem;
        private SbSimpleButton sbbtnReabrirContagem;
        private GridColumn colCodigoContagem;
        private GridColumn colContidoBalanco;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private CheckBox chk_atualizaestoque;
        private OpenFileDialog openFileDialog1;
        private TabPage tabPage4;
        private Button btnImportar;
        private SbLabel sbLabel2;
        private SbComboBox cboContagemImportacao;
        private SbLabel sbLabel6;
        private SbSimpleButton btnBuscaArquivo;
        private SbTextEdit txtCaminhoArquivo;
        private SbLabel sbLabel8;
        private SbTextEdit txtQtdeCaracteres;
        private BindingSource BSCodigoBarras;
        private SbProgresBar sbProgresBar1;
        private SbCheckBox ckbApresentarComContagem;
        private SbLabel sbLabel9;
        private SbComboBox cboContagemFechamento;
        private SbLabel sbLabel10;
        private ComboBox cbTipoCodigoBarras;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer disposal of the components container, followed by the base class
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four tabs (maintenance, counts, import, notes), the toolbar and the grids. The
        /// three grid binding sources start with interface types as placeholders, so the columns
        /// are defined by property paths such as Produto.Codigo until the controller assigns real
        /// lists. The item grid is sorted by the selected count and allows multi-select.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelaBalancoEstoque));
            barraprogresso = new SbTabledPanel(components);
            tabPage1 = new TabPage();
            cboContagemFechamento = new SbComboBox();
            sbLabel9 = new SbLabel();
            ckbApresentarComContagem = new SbCheckBox();
            gbNomeBalanco = new SbGroupBox();
            btnIniciarNovoBal = new Button();
            txtNomebalanco = new TextBox();
            chk_atualizaestoque = new CheckBox();
            sbGroupBox2 = new SbGroupBox();
            txtCondicao = new TextBox();
            btnPesquisarTitulosVencidos = new SbSimpleButton();
            cboCriterio = new SbComboBox();
            cboCampo = new SbComboBox();
            sbLabel5 = new SbLabel();
            sbLabel4 = new SbLabel();
            sbLabel3 = new SbLabel();
            grid = new GridControl();
            iItemBalancoBindingSource = new BindingSource(components);
            gridView1 = new GridView();
            colContidoBalanco = new GridColumn();
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            colcodigo = new GridColumn();
            colcodbarras = new GridColumn();
            coldescricao = new GridColumn();
            colestoquedia = new GridColumn();
            colcontagem = new GridColumn();
            colqtdecontada = new GridColumn();
            colgrupo = new GridColumn();
            cbobalanco = new SbComboBox();
            sbLabel7 = new SbLabel();
            lblabertofechado = new SbLabel();
            sbLabel1 = new SbLabel();
            tabPage3 = new TabPage();
            sbbtnReabrirContagem = new SbSimpleButton();
            sbBtnFecharContagem = new SbSimpleButton();
            btnRemoverItem = new SbSimpleButton();
            autoCompleteUsuario = new AutoComplete();
            btnNovaContagem = new Button();
            label2 = new Label();
            label1 = new Label();
            txtNomeContagem = new TextBox();
            gridcontagem = new GridControl();
            BSContagem = new BindingSource(components);
            gridView2 = new GridView();
            colCodIdentificador = new GridColumn();
            colCodigoContagem = new GridColumn();
            colStatusContagem = new GridColumn();
            colNomeContagem = new GridColumn();
            colUsuarioContagem = new GridColumn();
            colNomeUsuContagem = new GridColumn();
            tabPage4 = new TabPage();
            cbTipoCodigoBarras = new ComboBox();
            sbLabel10 = new SbLabel();
            sbLabel8 = new SbLabel();
            txtQtdeCaracteres = new SbTextEdit();
            btnImportar = new Button();
            sbLabel2 = new SbLabel();
            cboContagemImportacao = new SbComboBox();
            sbLabel6 = new SbLabel();
            btnBuscaArquivo = new SbSimpleButton();
            txtCaminhoArquivo = new SbTextEdit();
            tabPage2 = new TabPage();
            txtObservacoes = new SbTextEdit();
            sbProgresBar1 = new SbProgresBar();
            menu = new ToolStrip();
            mnuNovo = new ToolStripButton();
            mnuSalvar = new ToolStripButton();
            mnuFechar = new ToolStripButton();
            mnuExcluir = new ToolStripButton();
            mnuLimpaTela = new ToolStripButton();
            mnuSair = new ToolStripButton();
            bsProdutoGradeSimples = new BindingSource(components);
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            openFileDialog1 = new OpenFileDialog();
            BSCodigoBarras = new BindingSource(components);
            barraprogresso.SuspendLayout();
            tabPage1.SuspendLayout();
            gbNomeBalanco.SuspendLayout();
            sbGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)iItemBalancoBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
            tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridcontagem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)BSContagem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
            tabPage4.SuspendLayout();
            tabPage2.SuspendLayout();
            menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bsProdutoGradeSimples).BeginInit();
            ((System.ComponentModel.ISupportInitialize)BSCodigoBarras).BeginInit();
            SuspendLayout();
            // 
            // barraprogresso
            // 
            barraprogresso.Bloqueavel = true;
            barraprogresso.Controls.Add(tabPage1);
            barraprogresso.Controls.Add(tabPage3);
            barraprogresso.Controls.Add(tabPage4);
            barraprogresso.Controls.Add(tabPage2);
            barraprogresso.Habilitavel = true;
            barraprogresso.ID = null;
            barraprogresso.Location = new Point(0, 51);
            barraprogresso.Marcado = true;
            barraprogresso.Name = "barraprogresso";
            barraprogresso.Nome = "sbTabledPanel1";
            barraprogresso.SelectedIndex = 0;
            barraprogresso.Size = new Size(1053, 505);
            barraprogresso.TabIndex = 2;
            barraprogresso.Valor = "";
            barraprogresso.ValorInteiro = -1;
            barraprogresso.ValorObjeto = "";
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(cboContagemFechamento);
            tabPage1.Controls.Add(sbLabel9);
            tabPage1.Controls.Add(ckbApresentarComContagem);
            tabPage1.Controls.Add(gbNomeBalanco);
            tabPage1.Controls.Add(chk_atualizaestoque);
            tabPage1.Controls.Add(sbGroupBox2);
            tabPage1.Controls.Add(grid);
            tabPage1.Controls.Add(cbobalanco);
            tabPage1.Controls.Add(sbLabel7);
            tabPage1.Controls.Add(lblabertofechado);
            tabPage1.Controls.Add(sbLabel1);
            tabPage1.Location = new Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new Size(1045, 479);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Manutenção";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // cboContagemFechamento
            // 
            cboContagemFechamento.DropDownStyle = ComboBoxStyle.DropDownList;
            cboContagemFechamento.FormattingEnabled = true;
            cboContagemFechamento.Habilitavel = true;
            cboContagemFechamento.ID = null;
            cboContagemFechamento.Location = new Point(766, 91);
            cboContagemFechamento.Marcado = false;
            cboContagemFechamento.Name = "cboContagemFechamento";
            cboContagemFechamento.Nome = "cboContagemFechamento";
            cboContagemFechamento.Size = new Size(273, 21);
            cboContagemFechamento.TabIndex = 23;
            cboContagemFechamento.Valor = "";
            cboContagemFechamento.ValorBooleano = false;
            cboContagemFechamento.ValorInteiro = -1;
            cboContagemFechamento.ValorObjeto = null;
            // 
            // sbLabel9
            // 
            sbLabel9.AutoSize = true;
            sbLabel9.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            sbLabel9.ID = null;
            sbLabel9.Indice = null;
            sbLabel9.Limpavel = false;
            sbLabel9.Location = new Point(763, 75);
            sbLabel9.Marcado = false;
            sbLabel9.Name = "sbLabel9";
            sbLabel9.Nome = "sbLabel5";
            sbLabel9.Sabre.IndiceGlobalizacao = null;
            sbLabel9.Size = new Size(209, 14);
            sbLabel9.TabIndex = 22;
            sbLabel9.Text = "Contagem para itens sem contagem:";
            sbLabel9.Valor = "Contagem para itens sem contagem:";
            sbLabel9.ValorInteiro = 0;
            sbLabel9.ValorObjeto = "Contagem para itens sem contagem:";
            // 
            // ckbApresentarComContagem
            // 
            ckbApresentarComContagem.AutoSize = true;
            ckbApresentarComContagem.ID = null;
            ckbApresentarComContagem.Indice = null;
            ckbApresentarComContagem.Location = new Point(766, 22);
            ckbApresentarComContagem.Marcado = false;
            ckbApresentarComContagem.Name = "ckbApresentarComContagem";
            ckbApresentarComContagem.Nome = "ckbApresentarComContagem";
            ckbApresentarComContagem.Sabre.IndiceGlobalizacao = null;
            ckbApresentarComContagem.Size = new Size(188, 17);
            ckbApresentarComContagem.TabIndex = 21;
            ckbApresentarComContagem.Text = "Apresentar apenas com contagem";
            ckbApresentarComContagem.UseVisualStyleBackColor = true;
            ckbApresentarComContagem.Valor = "False";
            ckbApresentarComContagem.ValorInteiro = 0;
            ckbApresentarComContagem.ValorObjeto = "False";
            // 
            // gbNomeBalanco
            // 
            gbNomeBalanco.Bloqueavel = false;
            gbNomeBalanco.Controls.Add(btnIniciarNovoBal);
            gbNomeBalanco.Controls.Add(txtNomebalanco);
            gbNomeBalanco.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gbNomeBalanco.Habilitavel = true;
            gbNomeBalanco.ID = null;
            gbNomeBalanco.Indice = null;
            gbNomeBalanco.Location = new Point(6, 0);
            gbNomeBalanco.Marcado = true;
            gbNomeBalanco.Name = "gbNomeBalanco";
            gbNomeBalanco.Nome = "gbnomebal";
            gbNomeBalanco.Sabre.IndiceGlobalizacao = null;
            gbNomeBalanco.Size = new Size(683, 48);
            gbNomeBalanco.TabIndex = 0;
            gbNomeBalanco.TabStop = false;
            gbNomeBalanco.Text = "Informe o Nome do Novo Balanço";
            gbNomeBalanco.Valor = "Informe o Nome do Novo Balanço";
            gbNomeBalanco.ValorInteiro = 0;
            gbNomeBalanco.ValorObjeto = "Informe o Nome do Novo Balanço";
            gbNomeBalanco.Visible = false;
            // 
            // btnIniciarNovoBal
            // 
            btnIniciarNovoBal.BackColor = SystemColors.Control;
            btnIniciarNovoBal.FlatAppearance.BorderSize = 0;
            btnIniciarNovoBal.FlatStyle = FlatStyle.Flat;
            btnIniciarNovoBal.Image = Properties.Resources._1398904573_Add;
            btnIniciarNovoBal.Location = new Point(651, 13);
            btnIniciarNovoBal.Name = "btnIniciarNovoBal";
            btnIniciarNovoBal.Size = new Size(26, 26);
            btnIniciarNovoBal.TabIndex = 30;
            toolTip1.SetToolTip(btnIniciarNovoBal, "Iniciar novo balanço");
            btnIniciarNovoBal.UseVisualStyleBackColor = false;
            btnIniciarNovoBal.Click += new EventHandler(BtnIniciarNovoBalClick);
            // 
            // txtNomebalanco
            // 
            txtNomebalanco.Enabled = false;
            txtNomebalanco.Location = new Point(9, 16);
            txtNomebalanco.Name = "txtNomebalanco";
            txtNomebalanco.Size = new Size(636, 22);
            txtNomebalanco.TabIndex = 15;
            toolTip1.SetToolTip(txtNomebalanco, "Informe o nome do novo balanço");
            // 
            // chk_atualizaestoque
            // 
            chk_atualizaestoque.AutoSize = true;
            chk_atualizaestoque.FlatStyle = FlatStyle.System;
            chk_atualizaestoque.Location = new Point(766, 45);
            chk_atualizaestoque.Name = "chk_atualizaestoque";
            chk_atualizaestoque.Size = new Size(188, 18);
            chk_atualizaestoque.TabIndex = 19;
            chk_atualizaestoque.Text = "Atualiza Estoque no Fechamento";
            toolTip1.SetToolTip(chk_atualizaestoque, "Atualiza ou não o estoque no fechamento do balanço");
            chk_atualizaestoque.UseVisualStyleBackColor = true;
            // 
            // sbGroupBox2
            // 
            sbGroupBox2.Anchor = AnchorStyles.Left;
            sbGroupBox2.Bloqueavel = false;
            sbGroupBox2.Controls.Add(txtCondicao);
            sbGroupBox2.Controls.Add(btnPesquisarTitulosVencidos);
            sbGroupBox2.Controls.Add(cboCriterio);
            sbGroupBox2.Controls.Add(cboCampo);
            sbGroupBox2.Controls.Add(sbLabel5);
            sbGroupBox2.Controls.Add(sbLabel4);
            sbGroupBox2.Controls.Add(sbLabel3);
            sbGroupBox2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            sbGroupBox2.Habilitavel = true;
            sbGroupBox2.ID = null;
            sbGroupBox2.Indice = null;
            sbGroupBox2.Location = new Point(6, 50);
            sbGroupBox2.Marcado = false;
            sbGroupBox2.Name = "sbGroupBox2";
            sbGroupBox2.Nome = "sbGroupBox2";
            sbGroupBox2.Sabre.IndiceGlobalizacao = null;
            sbGroupBox2.Size = new Size(683, 67);
            sbGroupBox2.TabIndex = 1;
            sbGroupBox2.TabStop = false;
            sbGroupBox2.Text = "Processamento do Balanço";
            sbGroupBox2.Valor = "Processamento do Balanço";
            sbGroupBox2.ValorInteiro = 0;
            sbGroupBox2.ValorObjeto = "Processamento do Balanço";
            // 
            // txtCondicao
            // 
            txtCondicao.Location = new Point(287, 39);
            txtCondicao.Name = "txtCondicao";
            txtCondicao.Size = new Size(358, 23);
            txtCondicao.TabIndex = 2;
            toolTip1.SetToolTip(txtCondicao, "Informe os dados para sua pesquisa");
            txtCondicao.KeyPress += new KeyPressEventHandler(txtCondicao_KeyPress);
            // 
            // btnPesquisarTitulosVencidos
            // 
            btnPesquisarTitulosVencidos.FlatStyle = FlatStyle.Flat;
            btnPesquisarTitulosVencidos.ForeColor = SystemColors.ButtonFace;
            btnPesquisarTitulosVencidos.ID = "39895053";
            btnPesquisarTitulosVencidos.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisarTitulosVencidos.Image")));
            btnPesquisarTitulosVencidos.Limpavel = false;
            btnPesquisarTitulosVencidos.Location = new Point(651, 34);
            btnPesquisarTitulosVencidos.Marcado = false;
            btnPesquisarTitulosVencidos.Name = "btnPesquisarTitulosVencidos";
            btnPesquisarTitulosVencidos.Nome = "btnPesquisarTitulosVencidos";
            btnPesquisarTitulosVencidos.Sabre.IndiceGlobalizacao = null;
            btnPesquisarTitulosVencidos.Size = new Size(29, 30);
            btnPesquisarTitulosVencidos.TabIndex = 13;
            btnPesquisarTitulosVencidos.Text = "Pesquisar itens";
            toolTip1.SetToolTip(btnPesquisarTitulosVencidos, "Pesquisar Ites");
            btnPesquisarTitulosVencidos.UseVisualStyleBackColor = true;
            btnPesquisarTitulosVencidos.Valor = "Pesquisar itens";
            btnPesquisarTitulosVencidos.ValorInteiro = 0;
            btnPesquisarTitulosVencidos.ValorObjeto = "Pesquisar itens";
            btnPesquisarTitulosVencidos.Click += new EventHandler(BtnpesquisarClick);
            // 
            // cboCriterio
            // 
            cboCriterio.DropDownStyle = ComboBoxStyle.DropDownList;
            cboCriterio.FormattingEnabled = true;
            cboCriterio.Habilitavel = true;
            cboCriterio.ID = null;
            cboCriterio.Location = new Point(147, 39);
            cboCriterio.Marcado = false;
            cboCriterio.Name = "cboCriterio";
            cboCriterio.Nome = "cbo";
            cboCriterio.Size = new Size(131, 24);
            cboCriterio.TabIndex = 1;
            cboCriterio.Valor = "";
            cboCriterio.ValorBooleano = false;
            cboCriterio.ValorInteiro = -1;
            cboCriterio.ValorObjeto = null;
            // 
            // cboCampo
            // 
            cboCampo.FormattingEnabled = true;
            cboCampo.Habilitavel = true;
            cboCampo.ID = null;
            cboCampo.Location = new Point(9, 39);
            cboCampo.Marcado = false;
            cboCampo.Name = "cboCampo";
            cboCampo.Nome = "cboCampo";
            cboCampo.Size = new Size(135, 24);
            cboCampo.TabIndex = 0;
            cboCampo.Valor = "";
            cboCampo.ValorBooleano = false;
            cboCampo.ValorInteiro = -1;
            cboCampo.ValorObjeto = null;
            // 
            // sbLabel5
            // 
            sbLabel5.AutoSize = true;
            sbLabel5.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            sbLabel5.ID = null;
            sbLabel5.Indice = null;
            sbLabel5.Limpavel = false;
            sbLabel5.Location = new Point(284, 25);
            sbLabel5.Marcado = false;
            sbLabel5.Name = "sbLabel5";
            sbLabel5.Nome = "sbLabel5";
            sbLabel5.Sabre.IndiceGlobalizacao = null;
            sbLabel5.Size = new Size(60, 14);
            sbLabel5.TabIndex = 12;
            sbLabel5.Text = "Condição:";
            sbLabel5.Valor = "Condição:";
            sbLabel5.ValorInteiro = 0;
            sbLabel5.ValorObjeto = "Condição:";
            // 
            // sbLabel4
            // 
            sbLabel4.AutoSize = true;
            sbLabel4.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            sbLabel4.ID = null;
            sbLabel4.Indice = null;
            sbLabel4.Limpavel = false;
            sbLabel4.Location = new Point(144, 24);
            sbLabel4.Marcado = false;
            sbLabel4.Name = "sbLabel4";
            sbLabel4.Nome = "sbLabel4";
            sbLabel4.Sabre.IndiceGlobalizacao = null;
            sbLabel4.Size = new Size(49, 14);
            sbLabel4.TabIndex = 11;
            sbLabel4.Text = "Critério:";
            sbLabel4.Valor = "Critério:";
            sbLabel4.ValorInteiro = 0;
            sbLabel4.ValorObjeto = "Critério:";
            // 
            // sbLabel3
            // 
            sbLabel3.AutoSize = true;
            sbLabel3.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            sbLabel3.ID = null;
            sbLabel3.Indice = null;
            sbLabel3.Limpavel = false;
            sbLabel3.Location = new Point(5, 22);
            sbLabel3.Marcado = false;
            sbLabel3.Name = "sbLabel3";
            sbLabel3.Nome = "sbLabel3";
            sbLabel3.Sabre.IndiceGlobalizacao = null;
            sbLabel3.Size = new Size(48, 14);
            sbLabel3.TabIndex = 10;
            sbLabel3.Text = "Campo:";
            sbLabel3.Valor = "Campo:";
            sbLabel3.ValorInteiro = 0;
            sbLabel3.ValorObjeto = "Campo:";
            // 
            // grid
            // 
            grid.DataSource = iItemBalancoBindingSource;
            grid.Location = new Point(3, 120);
            grid.MainView = gridView1;
            grid.Name = "grid";
            grid.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemCheckEdit1 });
            grid.Size = new Size(1036, 356);
            grid.TabIndex = 0;
            grid.ViewCollection.AddRange(new BaseView[] { gridView1 });
            // 
            // iItemBalancoBindingSource
            // 
            iItemBalancoBindingSource.DataSource = typeof(IItemBalanco);
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new GridColumn[] {
            colContidoBalanco,
            colcodigo,
            colcodbarras,
            coldescricao,
            colestoquedia,
            colcontagem,
            colqtdecontada,
            colgrupo});
            gridView1.GridControl = grid;
            gridView1.GroupPanelText = "Clique na coluna e arraste até aqui para agrupar.";
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.EditorShowMode = EditorShowMode.MouseUp;
            gridView1.OptionsLayout.StoreDataSettings = false;
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.SortInfo.AddRange(new GridColumnSortInfo[] {
            new GridColumnSortInfo(colcontagem, ColumnSortOrder.Ascending)});
            gridView1.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(gridView1_CustomDrawColumnHeader);
            gridView1.ShownEditor += new EventHandler(gridView1_ShownEditor);
            gridView1.MouseDown += new MouseEventHandler(gridView1_MouseDown);
            // 
            // colContidoBalanco
            // 
            colContidoBalanco.Caption = "Sel.";
            colContidoBalanco.ColumnEdit = repositoryItemCheckEdit1;
            colContidoBalanco.FieldName = "ContidonoBalanco";
            colContidoBalanco.FieldNameSortGroup = "ContidonoBalanco";
            colContidoBalanco.Name = "colContidoBalanco";
            colContidoBalanco.OptionsColumn.AllowSize = false;
            colContidoBalanco.OptionsColumn.AllowSort = DefaultBoolean.False;
            colContidoBalanco.Visible = true;
            colContidoBalanco.VisibleIndex = 0;
            colContidoBalanco.Width = 40;
            // 
            // repositoryItemCheckEdit1
            // 
            repositoryItemCheckEdit1.AutoHeight = false;
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // colcodigo
            // 
            colcodigo.AppearanceHeader.Options.UseTextOptions = true;
            colcodigo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Near;
            colcodigo.Caption = "Código";
            colcodigo.FieldName = "Produto.Codigo";
            colcodigo.FieldNameSortGroup = "Produto.Codigo";
            colcodigo.Name = "colcodigo";
            colcodigo.OptionsColumn.AllowEdit = false;
            colcodigo.Visible = true;
            colcodigo.VisibleIndex = 1;
            colcodigo.Width = 116;
            // 
            // colcodbarras
            // 
            colcodbarras.AppearanceCell.Options.UseTextOptions = true;
            colcodbarras.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            colcodbarras.Caption = "Código Barras";
            colcodbarras.FieldName = "Produto.CodigoBarras";
            colcodbarras.FieldNameSortGroup = "Produto.CodigoBarras";
            colcodbarras.Name = "colcodbarras";
            colcodbarras.OptionsColumn.AllowSort = DefaultBoolean.False;
            colcodbarras.Visible = true;
            colcodbarras.VisibleIndex = 2;
            colcodbarras.Width = 122;
            // 
            // coldescricao
            // 
            coldescricao.Caption = "Descrição";
            coldescricao.FieldName = "Produto.Nome";
            coldescricao.FieldNameSortGroup = "Produto.Nome";
            coldescricao.Name = "coldescricao";
            coldescricao.OptionsColumn.AllowEdit = false;
            coldescricao.Visible = true;
            coldescricao.VisibleIndex = 4;
            coldescricao.Width = 367;
            // 
            // colestoquedia
            // 
            colestoquedia.Caption = "Estoque Dia";
            colestoquedia.FieldName = "EstoqueDia";
            colestoquedia.FieldNameSortGroup = "EstoqueDia";
            colestoquedia.Name = "colestoquedia";
            colestoquedia.OptionsColumn.AllowEdit = false;
            colestoquedia.Visible = true;
            colestoquedia.VisibleIndex = 3;
            colestoquedia.Width = 83;
            // 
            // colcontagem
            // 
            colcontagem.AppearanceCell.Options.UseTextOptions = true;
            colcontagem.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            colcontagem.Caption = "Contagem";
            colcontagem.FieldName = "IdentificadorContagemSelecionada";
            colcontagem.FieldNameSortGroup = "IdentificadorContagemSelecionada";
            colcontagem.Name = "colcontagem";
            colcontagem.OptionsColumn.AllowSort = DefaultBoolean.False;
            colcontagem.Visible = true;
            colcontagem.VisibleIndex = 5;
            colcontagem.Width = 82;
            // 
            // colqtdecontada
            // 
            colqtdecontada.Caption = "Qtde.Contada";
            colqtdecontada.FieldName = "QtdeContagemselecionada";
            colqtdecontada.Name = "colqtdecontada";
            colqtdecontada.OptionsColumn.AllowEdit = false;
            colqtdecontada.Visible = true;
            colqtdecontada.VisibleIndex = 6;
            colqtdecontada.Width = 157;
            // 
            // colgrupo
            // 
            colgrupo.Caption = "Grupo";
            colgrupo.FieldName = "Produto.GrupoProduto.Nome";
            colgrupo.FieldNameSortGroup = "Produto.GrupoProduto.Nome";
            colgrupo.Name = "colgrupo";
            colgrupo.OptionsColumn.AllowEdit = false;
            colgrupo.Visible = true;
            colgrupo.VisibleIndex = 7;
            // 
            // cbobalanco
            // 
            cbobalanco.DropDownStyle = ComboBoxStyle.DropDownList;
            cbobalanco.FormattingEnabled = true;
            cbobalanco.Habilitavel = true;
            cbobalanco.ID = null;
            cbobalanco.Location = new Point(6, 23);
            cbobalanco.Marcado = false;
            cbobalanco.Name = "cbobalanco";
            cbobalanco.Nome = "cboDescricaoBalanco";
            cbobalanco.Size = new Size(278, 21);
            cbobalanco.TabIndex = 0;
            cbobalanco.Valor = "";
            cbobalanco.ValorBooleano = false;
            cbobalanco.ValorInteiro = -1;
            cbobalanco.ValorObjeto = null;
            cbobalanco.SelectedValueChanged += new EventHandler(CbobalancoSelectedValueChanged);
            // 
            // sbLabel7
            // 
            sbLabel7.AutoSize = true;
            sbLabel7.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            sbLabel7.ID = null;
            sbLabel7.Indice = null;
            sbLabel7.Limpavel = false;
            sbLabel7.Location = new Point(290, 30);
            sbLabel7.Marcado = false;
            sbLabel7.Name = "sbLabel7";
            sbLabel7.Nome = "sbLabel7";
            sbLabel7.Sabre.IndiceGlobalizacao = null;
            sbLabel7.Size = new Size(57, 14);
            sbLabel7.TabIndex = 12;
            sbLabel7.Text = "Situação:";
            sbLabel7.Valor = "Situação:";
            sbLabel7.ValorInteiro = 0;
            sbLabel7.ValorObjeto = "Situação:";
            // 
            // lblabertofechado
            // 
            lblabertofechado.AutoSize = true;
            lblabertofechado.BackColor = SystemColors.Control;
            lblabertofechado.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblabertofechado.ForeColor = SystemColors.HotTrack;
            lblabertofechado.ID = null;
            lblabertofechado.Indice = null;
            lblabertofechado.Limpavel = false;
            lblabertofechado.Location = new Point(353, 28);
            lblabertofechado.Marcado = false;
            lblabertofechado.Name = "lblabertofechado";
            lblabertofechado.Nome = "sbLabel2";
            lblabertofechado.Sabre.IndiceGlobalizacao = null;
            lblabertofechado.Size = new Size(58, 16);
            lblabertofechado.TabIndex = 11;
            lblabertofechado.Text = "ABERTO";
            lblabertofechado.Valor = "ABERTO";
            lblabertofechado.ValorInteiro = 0;
            lblabertofechado.ValorObjeto = "ABERTO";
            // 
            // sbLabel1
            // 
            sbLabel1.AutoSize = true;
            sbLabel1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            sbLabel1.ID = null;
            sbLabel1.Indice = null;
            sbLabel1.Limpavel = false;
            sbLabel1.Location = new Point(3, 7);
            sbLabel1.Marcado = false;
            sbLabel1.Name = "sbLabel1";
            sbLabel1.Nome = "sbLabel1";
            sbLabel1.Sabre.IndiceGlobalizacao = null;
            sbLabel1.Size = new Size(125, 14);
            sbLabel1.TabIndex = 14;
            sbLabel1.Text = "Descrição do Balanço:";
            sbLabel1.Valor = "Descrição do Balanço:";
            sbLabel1.ValorInteiro = 0;
            sbLabel1.ValorObjeto = "Descrição do Balanço:";
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(sbbtnReabrirContagem);
            tabPage3.Controls.Add(sbBtnFecharContagem);
            tabPage3.Controls.Add(btnRemoverItem);
            tabPage3.Controls.Add(autoCompleteUsuario);
            tabPage3.Controls.Add(btnNovaContagem);
            tabPage3.Controls.Add(label2);
            tabPage3.Controls.Add(label1);
            tabPage3.Controls.Add(txtNomeContagem);
            tabPage3.Controls.Add(gridcontagem);
            tabPage3.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tabPage3.Location = new Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new System.Windows.Forms.Padding(3);
            tabPage3.Size = new Size(1045, 479);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Dados da Contagem";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // sbbtnReabrirContagem
            // 
            sbbtnReabrirContagem.FlatStyle = FlatStyle.Flat;
            sbbtnReabrirContagem.ForeColor = SystemColors.ButtonFace;
            sbbtnReabrirContagem.ID = "3915288";
            sbbtnReabrirContagem.Image = Properties.Resources._1406919756_Lock_Open;
            sbbtnReabrirContagem.Limpavel = false;
            sbbtnReabrirContagem.Location = new Point(810, 23);
            sbbtnReabrirContagem.Marcado = false;
            sbbtnReabrirContagem.Name = "sbbtnReabrirContagem";
            sbbtnReabrirContagem.Nome = "sbBtnCancelItem";
            sbbtnReabrirContagem.Sabre.IndiceGlobalizacao = null;
            sbbtnReabrirContagem.Size = new Size(30, 36);
            sbbtnReabrirContagem.TabIndex = 5;
            toolTip1.SetToolTip(sbbtnReabrirContagem, "Reabrir Contagem");
            sbbtnReabrirContagem.UseVisualStyleBackColor = true;
            sbbtnReabrirContagem.Valor = "";
            sbbtnReabrirContagem.ValorInteiro = 0;
            sbbtnReabrirContagem.ValorObjeto = "";
            sbbtnReabrirContagem.Click += new EventHandler(SbbtnReabrirContagemClick);
            // 
            // sbBtnFecharContagem
            // 
            sbBtnFecharContagem.FlatStyle = FlatStyle.Flat;
            sbBtnFecharContagem.ForeColor = SystemColors.ButtonFace;
            sbBtnFecharContagem.ID = "3915288";
            sbBtnFecharContagem.Image = Properties.Resources._1406919727_secure_server_px_png;
            sbBtnFecharContagem.Limpavel = false;
            sbBtnFecharContagem.Location = new Point(774, 25);
            sbBtnFecharContagem.Marcado = false;
            sbBtnFecharContagem.Name = "sbBtnFecharContagem";
            sbBtnFecharContagem.Nome = "sbBtnCancelItem";
            sbBtnFecharContagem.Sabre.IndiceGlobalizacao = null;
            sbBtnFecharContagem.Size = new Size(30, 33);
            sbBtnFecharContagem.TabIndex = 4;
            toolTip1.SetToolTip(sbBtnFecharContagem, "Fechar Contagem");
            sbBtnFecharContagem.UseVisualStyleBackColor = true;
            sbBtnFecharContagem.Valor = "";
            sbBtnFecharContagem.ValorInteiro = 0;
            sbBtnFecharContagem.ValorObjeto = "";
            sbBtnFecharContagem.Click += new EventHandler(SbBtnFecharContagemClick);
            // 
            // btnRemoverItem
            // 
            btnRemoverItem.FlatStyle = FlatStyle.Flat;
            btnRemoverItem.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)), true);
            btnRemoverItem.ForeColor = SystemColors.ButtonFace;
            btnRemoverItem.ID = "33441756";
            btnRemoverItem.Image = Properties.Resources.editdelete;
            btnRemoverItem.Limpavel = false;
            btnRemoverItem.Location = new Point(738, 26);
            btnRemoverItem.Marcado = false;
            btnRemoverItem.Name = "btnRemoverItem";
            btnRemoverItem.Nome = "btnRemoverItem";
            btnRemoverItem.Sabre.IndiceGlobalizacao = null;
            btnRemoverItem.Size = new Size(30, 32);
            btnRemoverItem.TabIndex = 3;
            toolTip1.SetToolTip(btnRemoverItem, "Remover Contagem");
            btnRemoverItem.UseVisualStyleBackColor = true;
            btnRemoverItem.Valor = "";
            btnRemoverItem.ValorInteiro = 0;
            btnRemoverItem.ValorObjeto = "";
            btnRemoverItem.Click += new EventHandler(BtnRemoverItemClick);
            // 
            // autoCompleteUsuario
            // 
            autoCompleteUsuario.AutoSize = true;
            autoCompleteUsuario.BuscarPorCampoIdentificadorQuandoValorNumerico = false;
            autoCompleteUsuario.CodigoItemSelecionado = null;
            autoCompleteUsuario.Location = new Point(318, 31);
            autoCompleteUsuario.MinimoCaracteresAutoComplete = 0;
            autoCompleteUsuario.Name = "autoCompleteUsuario";
            autoCompleteUsuario.Size = new Size(382, 25);
            autoCompleteUsuario.TabIndex = 1;
            autoCompleteUsuario.TextoAutoComplete = "";
            toolTip1.SetToolTip(autoCompleteUsuario, "Nome do usuário da contagem");
            // 
            // btnNovaContagem
            // 
            btnNovaContagem.BackColor = SystemColors.Control;
            btnNovaContagem.FlatAppearance.BorderSize = 0;
            btnNovaContagem.FlatStyle = FlatStyle.Flat;
            btnNovaContagem.Image = Properties.Resources.edit_add;
            btnNovaContagem.Location = new Point(706, 25);
            btnNovaContagem.Name = "btnNovaContagem";
            btnNovaContagem.Size = new Size(26, 33);
            btnNovaContagem.TabIndex = 2;
            toolTip1.SetToolTip(btnNovaContagem, "Iniciar nova contagem");
            btnNovaContagem.UseVisualStyleBackColor = false;
            btnNovaContagem.Click += new EventHandler(BtnNovaContagemClick);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(315, 13);
            label2.Name = "label2";
            label2.Size = new Size(46, 14);
            label2.TabIndex = 2;
            label2.Text = "Usuário";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(5, 13);
            label1.Name = "label1";
            label1.Size = new Size(145, 14);
            label1.TabIndex = 2;
            label1.Text = "Nome da nova contagem";
            // 
            // txtNomeContagem
            // 
            txtNomeContagem.Location = new Point(8, 31);
            txtNomeContagem.Name = "txtNomeContagem";
            txtNomeContagem.Size = new Size(304, 22);
            txtNomeContagem.TabIndex = 0;
            toolTip1.SetToolTip(txtNomeContagem, "Nome da nova Contagem");
            // 
            // gridcontagem
            // 
            gridcontagem.DataSource = BSContagem;
            gridcontagem.Location = new Point(8, 62);
            gridcontagem.MainView = gridView2;
            gridcontagem.Name = "gridcontagem";
            gridcontagem.Size = new Size(1031, 411);
            gridcontagem.TabIndex = 40;
            gridcontagem.ViewCollection.AddRange(new BaseView[] { gridView2 });
            // 
            // BSContagem
            // 
            BSContagem.DataSource = typeof(IContagemBalanco);
            // 
            // gridView2
            // 
            gridView2.Columns.AddRange(new GridColumn[] {
            colCodIdentificador,
            colCodigoContagem,
            colStatusContagem,
            colNomeContagem,
            colUsuarioContagem,
            colNomeUsuContagem});
            gridView2.GridControl = gridcontagem;
            gridView2.Name = "gridView2";
            gridView2.OptionsBehavior.EditorShowMode = EditorShowMode.MouseUp;
            gridView2.OptionsLayout.StoreDataSettings = false;
            // 
            // colCodIdentificador
            // 
            colCodIdentificador.AppearanceHeader.Options.UseTextOptions = true;
            colCodIdentificador.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Near;
            colCodIdentificador.Caption = "Identificador";
            colCodIdentificador.FieldName = "Identificador";
            colCodIdentificador.FieldNameSortGroup = "Identificador";
            colCodIdentificador.Name = "colCodIdentificador";
            colCodIdentificador.OptionsColumn.AllowEdit = false;
            colCodIdentificador.Width = 20;
            // 
            // colCodigoContagem
            // 
            colCodigoContagem.Caption = "Código";
            colCodigoContagem.FieldName = "Contagem";
            colCodigoContagem.FieldNameSortGroup = "Contagem";
            colCodigoContagem.Name = "colCodigoContagem";
            colCodigoContagem.OptionsColumn.AllowEdit = false;
            colCodigoContagem.Visible = true;
            colCodigoContagem.VisibleIndex = 0;
            colCodigoContagem.Width = 87;
            // 
            // colStatusContagem
            // 
            colStatusContagem.Caption = "Status";
            colStatusContagem.FieldName = "Status.Descricao";
            colStatusContagem.FieldNameSortGroup = "Status.Descricao";
            colStatusContagem.Name = "colStatusContagem";
            colStatusContagem.OptionsColumn.AllowEdit = false;
            colStatusContagem.Visible = true;
            colStatusContagem.VisibleIndex = 4;
            colStatusContagem.Width = 117;
            // 
            // colNomeContagem
            // 
            colNomeContagem.Caption = "Nome Contagem";
            colNomeContagem.FieldName = "Descricao";
            colNomeContagem.FieldNameSortGroup = "Descricao";
            colNomeContagem.Name = "colNomeContagem";
            colNomeContagem.OptionsColumn.AllowEdit = false;
            colNomeContagem.Visible = true;
            colNomeContagem.VisibleIndex = 1;
            colNomeContagem.Width = 259;
            // 
            // colUsuarioContagem
            // 
            colUsuarioContagem.Caption = "Código Usuário";
            colUsuarioContagem.FieldName = "Usuario.Codigo";
            colUsuarioContagem.FieldNameSortGroup = "Usuario.Codigo";
            colUsuarioContagem.Name = "colUsuarioContagem";
            colUsuarioContagem.OptionsColumn.AllowEdit = false;
            colUsuarioContagem.Visible = true;
            colUsuarioContagem.VisibleIndex = 2;
            colUsuarioContagem.Width = 105;
            // 
            // colNomeUsuContagem
            // 
            colNomeUsuContagem.AppearanceCell.Options.UseTextOptions = true;
            colNomeUsuContagem.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
            colNomeUsuContagem.Caption = "Nome Usuário";
            colNomeUsuContagem.FieldName = "Usuario.Login";
            colNomeUsuContagem.FieldNameSortGroup = "Usuario.Login";
            colNomeUsuContagem.Name = "colNomeUsuContagem";
            colNomeUsuContagem.OptionsColumn.AllowEdit = false;
            colNomeUsuContagem.Visible = true;
            colNomeUsuContagem.VisibleIndex = 3;
            colNomeUsuContagem.Width = 261;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(cbTipoCodigoBarras);
            tabPage4.Controls.Add(sbLabel10);
            tabPage4.Controls.Add(sbLabel8);
            tabPage4.Controls.Add(txtQtdeCaracteres);
            tabPage4.Controls.Add(btnImportar);
            tabPage4.Controls.Add(sbLabel2);
            tabPage4.Controls.Add(cboContagemImportacao);
            tabPage4.Controls.Add(sbLabel6);
            tabPage4.Controls.Add(btnBuscaArquivo);
            tabPage4.Controls.Add(txtCaminhoArquivo);
            tabPage4.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tabPage4.Location = new Point(4, 22);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new System.Windows.Forms.Padding(3);
            tabPage4.Size = new Size(1045, 479);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "Importação";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // cbTipoCodigoBarras
            // 
            cbTipoCodigoBarras.FormattingEnabled = true;
            cbTipoCodigoBarras.Location = new Point(850, 40);
            cbTipoCodigoBarras.Name = "cbTipoCodigoBarras";
            cbTipoCodigoBarras.Size = new Size(151, 22);
            cbTipoCodigoBarras.TabIndex = 44;
            // 
            // sbLabel10
            // 
            sbLabel10.AutoSize = true;
            sbLabel10.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            sbLabel10.ID = null;
            sbLabel10.Indice = null;
            sbLabel10.Limpavel = false;
            sbLabel10.Location = new Point(847, 18);
            sbLabel10.Marcado = false;
            sbLabel10.Name = "sbLabel10";
            sbLabel10.Nome = "sbLabel6";
            sbLabel10.Sabre.IndiceGlobalizacao = null;
            sbLabel10.Size = new Size(131, 14);
            sbLabel10.TabIndex = 43;
            sbLabel10.Text = "Tipo Codigo De Barras:";
            sbLabel10.Valor = "Tipo Codigo De Barras:";
            sbLabel10.ValorInteiro = 0;
            sbLabel10.ValorObjeto = "Tipo Codigo De Barras:";
            // 
            // sbLabel8
            // 
            sbLabel8.AutoSize = true;
            sbLabel8.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            sbLabel8.ID = null;
            sbLabel8.Indice = null;
            sbLabel8.Limpavel = false;
            sbLabel8.Location = new Point(664, 18);
            sbLabel8.Marcado = false;
            sbLabel8.Name = "sbLabel8";
            sbLabel8.Nome = "sbLabel6";
            sbLabel8.Sabre.IndiceGlobalizacao = null;
            sbLabel8.Size = new Size(180, 14);
            sbLabel8.TabIndex = 41;
            sbLabel8.Text = "Qtde Caracteres da Quantidade";
            sbLabel8.Valor = "Qtde Caracteres da Quantidade";
            sbLabel8.ValorInteiro = 0;
            sbLabel8.ValorObjeto = "Qtde Caracteres da Quantidade";
            // 
            // txtQtdeCaracteres
            // 
            txtQtdeCaracteres.Conteudo = null;
            txtQtdeCaracteres.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtQtdeCaracteres.ID = null;
            txtQtdeCaracteres.Location = new Point(669, 40);
            txtQtdeCaracteres.Marcado = false;
            txtQtdeCaracteres.Name = "txtQtdeCaracteres";
            txtQtdeCaracteres.Nome = "txtCaminhoArquivo";
            txtQtdeCaracteres.Size = new Size(175, 22);
            txtQtdeCaracteres.TabIndex = 40;
            toolTip1.SetToolTip(txtQtdeCaracteres, "Informe a quantidade de caracteres do campo quantidade lançado no coletor caso exista");
            txtQtdeCaracteres.Valor = "";
            txtQtdeCaracteres.ValorInteiro = 0;
            txtQtdeCaracteres.ValorObjeto = null;
            // 
            // btnImportar
            // 
            btnImportar.BackColor = SystemColors.Control;
            btnImportar.FlatAppearance.BorderSize = 0;
            btnImportar.FlatStyle = FlatStyle.Flat;
            btnImportar.Image = Properties.Resources._1401318353_reload;
            btnImportar.Location = new Point(1007, 35);
            btnImportar.Name = "btnImportar";
            btnImportar.Size = new Size(32, 33);
            btnImportar.TabIndex = 39;
            toolTip1.SetToolTip(btnImportar, "Iniciar Importação");
            btnImportar.UseVisualStyleBackColor = false;
            btnImportar.Click += new EventHandler(btnImportar_Click);
            // 
            // sbLabel2
            // 
            sbLabel2.AutoSize = true;
            sbLabel2.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            sbLabel2.ID = null;
            sbLabel2.Indice = null;
            sbLabel2.Limpavel = false;
            sbLabel2.Location = new Point(370, 18);
            sbLabel2.Marcado = false;
            sbLabel2.Name = "sbLabel2";
            sbLabel2.Nome = "sbLabel6";
            sbLabel2.Sabre.IndiceGlobalizacao = null;
            sbLabel2.Size = new Size(209, 14);
            sbLabel2.TabIndex = 22;
            sbLabel2.Text = "Selecione contagem para importação";
            sbLabel2.Valor = "Selecione contagem para importação";
            sbLabel2.ValorInteiro = 0;
            sbLabel2.ValorObjeto = "Selecione contagem para importação";
            // 
            // cboContagemImportacao
            // 
            cboContagemImportacao.DropDownStyle = ComboBoxStyle.DropDownList;
            cboContagemImportacao.FormattingEnabled = true;
            cboContagemImportacao.Habilitavel = true;
            cboContagemImportacao.ID = null;
            cboContagemImportacao.Location = new Point(373, 40);
            cboContagemImportacao.Marcado = false;
            cboContagemImportacao.Name = "cboContagemImportacao";
            cboContagemImportacao.Nome = "cbo";
            cboContagemImportacao.Size = new Size(290, 22);
            cboContagemImportacao.TabIndex = 21;
            cboContagemImportacao.Valor = "";
            cboContagemImportacao.ValorBooleano = false;
            cboContagemImportacao.ValorInteiro = -1;
            cboContagemImportacao.ValorObjeto = null;
            // 
            // sbLabel6
            // 
            sbLabel6.AutoSize = true;
            sbLabel6.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            sbLabel6.ID = null;
            sbLabel6.Indice = null;
            sbLabel6.Limpavel = false;
            sbLabel6.Location = new Point(5, 18);
            sbLabel6.Marcado = false;
            sbLabel6.Name = "sbLabel6";
            sbLabel6.Nome = "sbLabel6";
            sbLabel6.Sabre.IndiceGlobalizacao = null;
            sbLabel6.Size = new Size(181, 14);
            sbLabel6.TabIndex = 20;
            sbLabel6.Text = "Caminho do Arquivo Importado:";
            sbLabel6.Valor = "Caminho do Arquivo Importado:";
            sbLabel6.ValorInteiro = 0;
            sbLabel6.ValorObjeto = "Caminho do Arquivo Importado:";
            // 
            // btnBuscaArquivo
            // 
            btnBuscaArquivo.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnBuscaArquivo.ID = "50226435";
            btnBuscaArquivo.Limpavel = false;
            btnBuscaArquivo.Location = new Point(339, 40);
            btnBuscaArquivo.Marcado = false;
            btnBuscaArquivo.Name = "btnBuscaArquivo";
            btnBuscaArquivo.Nome = "btnLocalizar";
            btnBuscaArquivo.Sabre.IndiceGlobalizacao = null;
            btnBuscaArquivo.Size = new Size(28, 21);
            btnBuscaArquivo.TabIndex = 19;
            btnBuscaArquivo.Text = "...";
            btnBuscaArquivo.UseVisualStyleBackColor = true;
            btnBuscaArquivo.Valor = "...";
            btnBuscaArquivo.ValorInteiro = 0;
            btnBuscaArquivo.ValorObjeto = "...";
            btnBuscaArquivo.Click += new EventHandler(BtnBuscaArquivoClick);
            // 
            // txtCaminhoArquivo
            // 
            txtCaminhoArquivo.Conteudo = null;
            txtCaminhoArquivo.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtCaminhoArquivo.ID = null;
            txtCaminhoArquivo.Location = new Point(8, 41);
            txtCaminhoArquivo.Marcado = false;
            txtCaminhoArquivo.Name = "txtCaminhoArquivo";
            txtCaminhoArquivo.Nome = "txtCaminhoArquivo";
            txtCaminhoArquivo.Size = new Size(325, 22);
            txtCaminhoArquivo.TabIndex = 18;
            txtCaminhoArquivo.Valor = "";
            txtCaminhoArquivo.ValorInteiro = 0;
            txtCaminhoArquivo.ValorObjeto = null;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(txtObservacoes);
            tabPage2.Location = new Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new Size(1045, 479);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Observações";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtObservacoes
            // 
            txtObservacoes.Conteudo = null;
            txtObservacoes.Dock = DockStyle.Fill;
            txtObservacoes.ID = null;
            txtObservacoes.Location = new Point(3, 3);
            txtObservacoes.Marcado = false;
            txtObservacoes.Multiline = true;
            txtObservacoes.Name = "txtObservacoes";
            txtObservacoes.Nome = "txtObservacoes";
            txtObservacoes.Size = new Size(1039, 473);
            txtObservacoes.TabIndex = 0;
            txtObservacoes.Valor = "";
            txtObservacoes.ValorInteiro = 0;
            txtObservacoes.ValorObjeto = null;
            // 
            // sbProgresBar1
            // 
            sbProgresBar1.BackColor = SystemColors.ActiveBorder;
            sbProgresBar1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            sbProgresBar1.Location = new Point(449, 19);
            sbProgresBar1.Name = "sbProgresBar1";
            sbProgresBar1.Size = new Size(604, 48);
            sbProgresBar1.TabIndex = 20;
            sbProgresBar1.Visible = false;
            // 
            // menu
            // 
            menu.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            menu.Items.AddRange(new ToolStripItem[] {
            mnuNovo,
            mnuSalvar,
            mnuFechar,
            mnuExcluir,
            mnuLimpaTela,
            mnuSair});
            menu.Location = new Point(0, 0);
            menu.Name = "menu";
            menu.Size = new Size(1055, 48);
            menu.TabIndex = 3;
            // 
            // mnuNovo
            // 
            mnuNovo.AutoSize = false;
            mnuNovo.Image = Properties.Resources.adicionar_novo1;
            mnuNovo.ImageTransparentColor = Color.Magenta;
            mnuNovo.Name = "mnuNovo";
            mnuNovo.Size = new Size(55, 45);
            mnuNovo.Text = "Novo";
            mnuNovo.TextImageRelation = TextImageRelation.ImageAboveText;
            mnuNovo.Click += new EventHandler(MnuNovoClick);
            // 
            // mnuSalvar
            // 
            mnuSalvar.Image = Properties.Resources._1399655082_Save;
            mnuSalvar.ImageTransparentColor = Color.Magenta;
            mnuSalvar.Name = "mnuSalvar";
            mnuSalvar.Size = new Size(42, 45);
            mnuSalvar.Text = "Salvar";
            mnuSalvar.TextImageRelation = TextImageRelation.ImageAboveText;
            mnuSalvar.Click += new EventHandler(BtnSalvarClick);
            // 
            // mnuFechar
            // 
            mnuFechar.Image = Properties.Resources._1403733659_utilities_file_archiver;
            mnuFechar.ImageTransparentColor = Color.Magenta;
            mnuFechar.Name = "mnuFechar";
            mnuFechar.Size = new Size(47, 45);
            mnuFechar.Text = "Fechar";
            mnuFechar.TextImageRelation = TextImageRelation.ImageAboveText;
            mnuFechar.Click += new EventHandler(MnuFecharClick);
            // 
            // mnuExcluir
            // 
            mnuExcluir.Image = Properties.Resources.editdelete;
            mnuExcluir.ImageTransparentColor = Color.Magenta;
            mnuExcluir.Name = "mnuExcluir";
            mnuExcluir.Size = new Size(45, 45);
            mnuExcluir.Text = "Excluir";
            mnuExcluir.TextImageRelation = TextImageRelation.ImageAboveText;
            mnuExcluir.Click += new EventHandler(MnuExcluirClick);
            // 
            // mnuLimpaTela
            // 
            mnuLimpaTela.Image = Properties.Resources._1388795505_23227;
            mnuLimpaTela.ImageTransparentColor = Color.Magenta;
            mnuLimpaTela.Name = "mnuLimpaTela";
            mnuLimpaTela.Size = new Size(69, 45);
            mnuLimpaTela.Text = "Limpa Tela";
            mnuLimpaTela.TextImageRelation = TextImageRelation.ImageAboveText;
            mnuLimpaTela.Click += new EventHandler(MnuLimpaTelaClick);
            // 
            // mnuSair
            // 
            mnuSair.AutoSize = false;
            mnuSair.Image = ((System.Drawing.Image)(resources.GetObject("mnuSair.Image")));
            mnuSair.ImageTransparentColor = Color.Magenta;
            mnuSair.Name = "mnuSair";
            mnuSair.Size = new Size(55, 45);
            mnuSair.Text = "Sair";
            mnuSair.TextImageRelation = TextImageRelation.ImageAboveText;
            mnuSair.Click += new EventHandler(MnuSairClick);
            // 
            // bsProdutoGradeSimples
            // 
            bsProdutoGradeSimples.AllowNew = false;
            bsProdutoGradeSimples.DataSource = typeof(IContagemItemBalanco);
            // 
            // toolTip1
            // 
            toolTip1.AutomaticDelay = 300;
            toolTip1.IsBalloon = true;
            toolTip1.ShowAlways = true;
            toolTip1.ToolTipIcon = ToolTipIcon.Info;
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // BSCodigoBarras
            // 
            BSCodigoBarras.AllowNew = false;
            BSCodigoBarras.DataSource = typeof(IContagemPorCodigoBarras);
            // 
            // TelaBalancoEstoque
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1055, 558);
            Controls.Add(sbProgresBar1);
            Controls.Add(menu);
            Controls.Add(barraprogresso);
            MaximizeBox = false;
            Name = "TelaBalancoEstoque";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Balanço Estoque";
            barraprogresso.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            gbNomeBalanco.ResumeLayout(false);
            gbNomeBalanco.PerformLayout();
            sbGroupBox2.ResumeLayout(false);
            sbGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            ((System.ComponentModel.ISupportInitialize)iItemBalancoBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridcontagem).EndInit();
            ((System.ComponentModel.ISupportInitialize)BSContagem).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            menu.ResumeLayout(false);
            menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)bsProdutoGradeSimples).EndInit();
            ((System.ComponentModel.ISupportInitialize)BSCodigoBarras).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
