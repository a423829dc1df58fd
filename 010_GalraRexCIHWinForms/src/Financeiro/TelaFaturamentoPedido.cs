/*
 * Runs the order invoicing screen, a WinForms form that the controller created in the constructor
 * drives through the ITelaFaturamentoPedido members. The controller pushes order data, groups,
 * items, totals and titles into the form through setters, and reads back the current group, the
 * discount, the selected titles and some totals. Button clicks, key presses and edits in the form
 * are passed on to controller methods. The groups binding source drives the items binding source,
 * so selecting a group shows its items. The in-place editor of the groups grid is held in
 * _inplaceEditor from ShownEditor until HiddenEditor, and the controller reads and writes the open
 * cell through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GalraRex.CIH_WinForms.Movimentacao;
using GalraRex.CIH_WinForms.Movimentacao.Pedidos;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Financeiro;
using GalraRex.Controle.Interfaces.CIH.Movimentacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.Pesquisa;
using GalraRex.Controle.Interfaces.Controladores.Financeiro;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao;
using JalteTia.Enumeradores;
using GalraRex.CIH_WinForms.Movimentacao.Venda;

namespace GalraRex.CIH_WinForms.Financeiro
{
    public class TelaFaturamentoPedido : JalteTia.Apresentacao.Win.FormBaseWin, ITelaFaturamentoPedido
    {
        /// <summary>
        /// Created once in the constructor with this form as its view. Every user action below is
        /// passed on to it, so it must exist before any handler that calls it can run.
        /// </summary>
        private readonly IControladorTelaFaturamentoPedido _controlador;
        /// <summary>
        /// Check editor for the Selecionado column of the groups grid. It is built in code so its
        /// EditValueChanged event can be handled.
        /// </summary>
        private RepositoryItemCheckEdit _chkSelecionarGrupo;
        /// <summary>
        /// Editor currently open in the groups grid, or null when no cell is being edited. Its key
        /// handlers are attached while it is set and removed when it is cleared.
        /// </summary>
        private BaseEdit _inplaceEditor;
        /// <summary>
        /// Currency-masked editors for the TotalCompra and TotalVenda columns of the items grid,
        /// set up in InicializarEditoresGridItens.
        /// </summary>
        private RepositoryItemTextEdit _txeTotalCompraItem;
        private RepositoryItemTextEdit _txeTotalVendaItem;
        private DevExpress.XtraGrid.GridControl gridItens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewItens;
        private Label lblVendedor;
        private TextBox txtNomeCliente;
        private Label lblCliente;
        private Button btnFaturar;
        private Button btnProximo;
        private Button btnSair;
        private GridColumn gridColumn10;
        private TextBox txtIdPedido;
        private Label lblIdPedido;
        private TextBox txtNumeroPedido;
        private Label lblNumeroPedido;
        private TextBox txtCodigoCliente;
        private TextBox txtCodigoVendedor;
        private TextBox txtNomeVendedor;
        private Button btnNotasFiscais;
        private GridColumn colCodigo;
        private GridColumn colDescricao;
        private GridColumn colTipo;
        private GridColumn colMarca;
        private GridColumn colModelo;
        private GridColumn colCor;
        private GroupBox grpItens;
        private GridView gridViewGrupos;
        private GridControl gridGrupos;
        private Label lblDados;
        private Label lblQuantidade;
        private Label lblTotalPedido;
        private Label lblTotalFaturamento;
        private TextEdit txeQtdeTotalPedido;
        private TextEdit txeQtdeTotalFaturamento;
        private TextEdit txeCaixasTotalFaturamento;
        private TextEdit txeCaixasTotalPedido;
        private Label lblCaixas;
        private TextEdit txePrecoCompraFaturamento;
        private TextEdit txePrecoCompraPedido;
        private Label lblPrecoCompra;
        private TextEdit txePrecoVendaFaturamento;
        private TextEdit txePrecoVendaPedido;
        private Label lblPrecoVenda;
        private GroupBox grpTotais;
        private GridColumn colSelecionado;
        private GridColumn colCodigoCriterioFormacao;
        private GridColumn colNomeCriterioFormacao;
        private GridColumn colNumeroPares;
        private GridColumn colIdNotaFiscal;
        private GridColumn colNumeroNotaFiscal;
        private BindingSource iGrupoItensPedidoNaTelaFaturamentoBindingSource;
        private BindingSource iRepresentacaoItemPedidoNaTelaFaturamentoBindingSource;
        private GridColumn colSelecionadoParaFaturamento;
        private GridColumn colMarca1;
        private GridColumn colCodigoProduto;
        private GridColumn colDescricaoProduto;
        private GridColumn colCor1;
        private GridColumn colQuantidadeProdutos;
        private GridColumn colQuantidadeCaixas;
        private GridColumn colTotalCompra;
        private GridColumn colTotalVenda;
        private TextBox txtTipoPedido;
        private Label lblTipoPedido;
        private GroupBox grpPrecoVenda;
        private Label lblDescontoPedido;
        private Label lblDesconto;
        private CalcEdit cleDesconto;
        private ComboBox cboTipoDesconto;
        private Label lblAcrescimoPedido;
        private TextEdit txeDescontoPedido;
        private TextEdit txeAcrescimoPedido;
        private TextEdit txeTipoDescontoPedido;
        private TextEdit txeTipoAcrescimoPedido;
        private RepositoryItemDateEdit dteDataEmissao;
        private RepositoryItemDateEdit dteDataColeta;
        private GridColumn colDataEmissao;
        private GridColumn colDataDespacho;
        private TabControl tbcFaturamento;
        private TabPage tbpItensFaturamento;
        private TabPage tbpTitulosAssociados;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraGrid.GridControl gridTitulosDisponiveis;
        private GridView gridView1;
        private Label label1;
        private BindingSource bdsTitulosFaturamento;
        private GridColumn colAssociar;
        private GridColumn colNumero;
        private GridColumn colNumeroDuplicata;
        private Label label2;
        private DevExpress.XtraGrid.GridControl gridTitulosAssociados;
        private GridView gridView2;
        private Button button1;
        private GridColumn colSequencia;
        private GridColumn colNumeroDuplicata1;
        private GridColumn colDataEntrada;
        private GridColumn colDataVencimento;
        private GridColumn colDataPrevisao;
        private GridColumn colBanco;
        private GridColumn colAgencia;
        private GridColumn colContaCorrente;
        private GridColumn colNumeroNotaFiscal1;
        private GridColumn colSerieNotaFiscal;
        private Button button2;
        private Button button3;
        private GridColumn colTipoDocumento;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel3;
        private GroupBox groupBox2;
        private Label label3;
        private Label label5;
        private Label label4;
        private GridColumn colValorTitulo;
        private GridColumn colValor;
        private BindingSource bdsTitulosAssociados;
        private TextEdit txtTotalTitulos;
        private TextEdit txtSobras;
        private TextEdit txtFaltas;
        private Button button4;
        private TableLayoutPanel tableLayoutPanel5;
        private Button btnPesquisar;
        /// <summary>
        /// Designer container that owns the binding sources, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order of these steps matters. The controller is created after the designer controls
        /// exist and before the combo is filled, because selecting the default discount type can
        /// raise SelectedValueChanged, which calls _controlador.AtualizarTotais.
        /// </summary>
        public TelaFaturamentoPedido()
        {
            InitializeComponent();

            _controlador = CriadorControladorTelaFaturamentoPedido.Crie(this);

            this.InicializarEditoresGridGrupos();
            this.InicializarEditoresGridItens();

            this.PreencheComboTipoDesconto(cboTipoDesconto);
        }

        /// <summary>
        /// Gives the item total columns a currency display. The editors are registered in the
        /// grid's RepositoryItems and then assigned to the columns, which are looked up by their
        /// Name.
        /// </summary>
        private void InicializarEditoresGridItens()
        {
            _txeTotalCompraItem = new RepositoryItemTextEdit();
            _txeTotalVendaItem = new RepositoryItemTextEdit();
            IList<RepositoryItemTextEdit> novasMascaras = new List<RepositoryItemTextEdit>();
            novasMascaras.Add(_txeTotalCompraItem);
            novasMascaras.Add(_txeTotalVendaItem);
            AdicionarMascaraParaValoresMonetarios(novasMascaras);

            this.gridItens.RepositoryItems.AddRange(new RepositoryItem[] { _txeTotalCompraItem, _txeTotalVendaItem});

            this.gridViewItens.Columns.ColumnByName(colTotalCompra.Name).ColumnEdit = _txeTotalCompraItem;
            this.gridViewItens.Columns.ColumnByName(colTotalVenda.Name).ColumnEdit = _txeTotalVendaItem;
        }

        /// <summary>
        /// Applies a numeric mask with the "c" (currency) format to each editor.
        /// UseMaskAsDisplayFormat makes cells that are not being edited show the same currency
        /// formatting.
        /// </summary>
        private void AdicionarMascaraParaValoresMonetarios(IList<RepositoryItemTextEdit> textEdits)
        {
            foreach (RepositoryItemTextEdit textEdit in textEdits)
            {
                textEdit.Mask.EditMask = "c";
                textEdit.Mask.MaskType = MaskType.Numeric;
                textEdit.Mask.UseMaskAsDisplayFormat = true;
            }
        }

        /// <summary>
        /// Builds an order search that starts on the open filter and offers only the open and
        /// invoiced filters, then lets the controller run it and load the chosen order.
        /// </summary>
        private void PesquisarPedidos()
        {
            IPesquisaPedido pesquisa = new PesquisaPedido(EFiltroPedidos.EmAberto);
            pesquisa.MostrarSomente(EFiltroPedidos.EmAberto, EFiltroPedidos.Faturado);
            _controlador.PesquisaPedidos(pesquisa);
        }

        /// <summary>
        /// Attaches the check editor to the Selecionado column and sets the empty value shown by
        /// the two date editors.
        /// </summary>
        private void InicializarEditoresGridGrupos()
        {
            _chkSelecionarGrupo = new RepositoryItemCheckEdit();

            this.gridGrupos.RepositoryItems.AddRange(new RepositoryItem[] { _chkSelecionarGrupo });

            this.gridViewGrupos.Columns.ColumnByName(colSelecionado.Name).ColumnEdit = _chkSelecionarGrupo;

            // Toggling the check box would otherwise stay in the editor until focus leaves the
            // cell. This handler commits it to the bound group at once.
            _chkSelecionarGrupo.EditValueChanged += new EventHandler(_chkSelecionarGrupo_EditValueChanged);

            // A date equal to DateTime.MinValue is treated as no date, so groups without an
            // emission or dispatch date show an empty cell instead of year 1.
            dteDataColeta.NullDate = DateTime.MinValue;
            dteDataEmissao.NullDate = DateTime.MinValue;
        }

        /// <summary>
        /// CloseEditor posts the new check value to the bound row and closes the editor, which in
        /// turn raises HiddenEditor.
        /// </summary>
        private void _chkSelecionarGrupo_EditValueChanged(object sender, EventArgs e)
        {
            this.gridViewGrupos.CloseEditor();
        }

        /// <summary>
        /// Wired to ShownEditor of the groups grid. It saves the open editor so the controller can
        /// reach its value, and it hooks key handling for the Id. Nota Fiscal cell.
        /// </summary>
        private void gridViewDados_ShownEditor(object sender, EventArgs e)
        {
            _inplaceEditor = (sender as GridView).ActiveEditor;
            _inplaceEditor.KeyDown += new KeyEventHandler(inplaceEditor_KeyDown);
            _inplaceEditor.KeyPress += new KeyPressEventHandler(_inplaceEditor_KeyPress);
        }

        /// <summary>
        /// Walks from the editor to its GridControl and that control's focused view to learn which
        /// column is being edited. Only the Id. Nota Fiscal column restricts input.
        /// </summary>
        private void _inplaceEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            BaseEdit editor = (BaseEdit)sender;
            GridControl grid = (GridControl)editor.Parent;
            GridView view = (GridView)grid.FocusedView;

            if (view.FocusedColumn == colIdNotaFiscal)
            {
                PermitaApenasDigitosNumericos(e);
            }
        }

        /// <summary>
        /// Marking the key as handled discards it. For example, '7' and Backspace (a control
        /// character) pass through, while 'a' or '-' is dropped.
        /// </summary>
        private void PermitaApenasDigitosNumericos(KeyPressEventArgs e)
        {
            if (!(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar) || e.KeyChar == '\r'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Wired to HiddenEditor. Removing handlers with new delegate instances works because
        /// delegates with the same target and method compare equal. Clearing the field marks that
        /// no cell is being edited.
        /// </summary>
        private void gridViewDados_HiddenEditor(object sender, EventArgs e)
        {
            if (_inplaceEditor != null)
            {
                _inplaceEditor.KeyDown -= new KeyEventHandler(inplaceEditor_KeyDown);
                _inplaceEditor.KeyPress -= new KeyPressEventHandler(_inplaceEditor_KeyPress);
                _inplaceEditor = null;
            }
        }

        /// <summary>
        /// Enter in the Id. Nota Fiscal cell starts a lookup. A blank or whitespace-only cell opens
        /// the invoice search screen. Any other text makes the controller look up the typed id
        /// without a search screen.
        /// </summary>
        private void inplaceEditor_KeyDown(object sender, KeyEventArgs e)
        {
            BaseEdit editor = (BaseEdit)sender;
            GridControl grid = (GridControl)editor.Parent;
            GridView view = (GridView)grid.FocusedView;

            if (e.KeyCode == Keys.Return)
            {
                if (view.FocusedColumn == colIdNotaFiscal)
                {
                    if (string.IsNullOrEmpty(editor.Text.Trim()))
                        ChameTelaPesquisaNotaFiscal();
                    else
                        _controlador.PesquisarNotaFiscal();
                }
            }
        }

        /// <summary>
        /// Passes a new search screen to the controller, which shows it and applies the invoice the
        /// user picks.
        /// </summary>
        private void ChameTelaPesquisaNotaFiscal()
        {
            IPesquisaNotaFiscal telaPesquisaNotaFiscal = new PesquisaNotaFiscal();
            _controlador.PesquisarNotaFiscal(telaPesquisaNotaFiscal);
        }

        /// <summary>
        /// Lists both discount types and selects ValorAbsoluto by default. The combo is a
        /// DropDownList, so only these two values can be chosen.
        /// </summary>
        private void PreencheComboTipoDesconto(ComboBox comboBox)
        {
            comboBox.Items.Add(ETipoDesconto.Percentual);
            comboBox.Items.Add(ETipoDesconto.ValorAbsoluto);
            comboBox.SelectedItem = ETipoDesconto.ValorAbsoluto;
        }

        /// <summary>
        /// Opens the invoice registration screen as a sub-screen of this form. No result from it is
        /// read here.
        /// </summary>
        private void btnNotasFiscais_Click(object sender, EventArgs e)
        {
            ICadastroNotaFiscal telaNota = new CadastroNotaFiscal();
            telaNota.MostrarComoSubTela();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enter is consumed and replaced by a manual tab: ProcessTabKey(true) moves focus to the
        /// next control, and with Shift held to the previous one. Any other key goes on to the
        /// form's own OnKeyUp processing.
        /// </summary>
        private void cleDesconto_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                ProcessTabKey(!e.Shift); // faz o tab manual pra funcionar o sentido shiftado
            }
            else
            {
                e.Handled = false;
                OnKeyUp(e);
            }
        }

        /// <summary>
        /// Escape is consumed and focus moves through ProcessTabKey, with the Shift state passed as
        /// the direction flag. Any other key goes on to the form's OnKeyUp.
        /// </summary>
        private void cboTipoDesconto_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                ProcessTabKey(e.Shift); // faz o tab manual pra funcionar o sentido shiftado
            }
            else
            {
                e.Handled = false;
                OnKeyUp(e);
            }
        }

        /// <summary>
        /// Moves on to the next order. The controller decides what to load and whether to re-enable
        /// the invoicing controls.
        /// </summary>
        private void btnProximo_Click(object sender, EventArgs e)
        {
            _controlador.PrepararProximoPedido();
        }

        /// <summary>
        /// The designer binds the items source to the groups source. Here it is replaced with the
        /// current group's Itens list each time a group becomes current. If there is no current
        /// row, for example with an empty list, the items grid keeps the list it showed before.
        /// </summary>
        private void iGrupoItensPedidoNaTelaFaturamentoBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            IGrupoItensPedidoNaTelaFaturamento grupoAtual = (IGrupoItensPedidoNaTelaFaturamento) iGrupoItensPedidoNaTelaFaturamentoBindingSource.Current;
            
            if (grupoAtual != null)
                iRepresentacaoItemPedidoNaTelaFaturamentoBindingSource.DataSource = grupoAtual.Itens;
        }

        private void btnFaturar_Click(object sender, EventArgs e)
        {
            _controlador.Faturar();
        }

        /// <summary>
        /// Any change to the discount value or its type makes the controller recompute the
        /// invoicing totals.
        /// </summary>
        private void cleDesconto_TextChanged(object sender, EventArgs e)
        {
            _controlador.AtualizarTotais();
        }

        private void cboTipoDesconto_SelectedValueChanged(object sender, EventArgs e)
        {
            _controlador.AtualizarTotais();
        }

        /// <summary>
        /// Both grids remove the group-box option from their column context menu, which matches
        /// AllowGroup and ShowGroupPanel being off in the designer.
        /// </summary>
        private void gridViewGrupos_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
        {
            UtilitarioDeLayoutDevExpress.RetiraCaixaDeAgrupamentoDoMenuDeContexto(e);
        }

        private void gridViewItens_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
        {
            UtilitarioDeLayoutDevExpress.RetiraCaixaDeAgrupamentoDoMenuDeContexto(e);
        }

        #region ITelaFaturamentoPedido Members

        public string IdPedido
        {
            set { this.txtIdPedido.Text = value; }
        }

        public string NumeroPedido
        {
            set { this.txtNumeroPedido.Text = value; }
        }

        public GalraRex.PrototipoCriador.Uteis.Enumeradores.ETipoPedido TipoPedido
        {
            // Shows the enum's Descricao text rather than its name.
            set { this.txtTipoPedido.Text = value.Descricao; }
        }

        /// <summary>
        /// Writes the order's surcharge value and the description of its type into two read-only
        /// fields. The discount setter below does the same for the order's discount.
        /// </summary>
        public IDescontoAcrescimo AcrescimoPedido
        {
            set 
            {
                this.txeAcrescimoPedido.Text = value.Valor.ToString();
                this.txeTipoAcrescimoPedido.Text = value.Tipo.Descricao;
            }
        }

        public IDescontoAcrescimo DescontoPedido
        {
            set 
            {
                this.txeDescontoPedido.Text = value.Valor.ToString();
                this.txeTipoDescontoPedido.Text = value.Tipo.Descricao;
            }
        }

        public string CodigoCliente
        {
            set { this.txtCodigoCliente.Text = value; }
        }

        public string NomeCliente
        {
            set { this.txtNomeCliente.Text = value; }
        }

        public string CodigoVendedor
        {
            set { this.txtCodigoVendedor.Text = value; }
        }

        public string NomeVendedor
        {
            set { this.txtNomeVendedor.Text = value; }
        }

        /// <summary>
        /// Holds the list the controller last assigned, which is also the source of the groups
        /// grid. Assigning a new list resets the current row and so raises CurrentChanged.
        /// </summary>
        public IList<IGrupoItensPedidoNaTelaFaturamento> GruposItens
        {
            get { return (IList<IGrupoItensPedidoNaTelaFaturamento>)this.iGrupoItensPedidoNaTelaFaturamentoBindingSource.DataSource; }
            set { this.iGrupoItensPedidoNaTelaFaturamentoBindingSource.DataSource = value; }
        }

        /// <summary>
        /// The group on the focused row of the groups grid, read from the binding source.
        /// </summary>
        public IGrupoItensPedidoNaTelaFaturamento GrupoAtual
        {
            get { return (IGrupoItensPedidoNaTelaFaturamento)this.iGrupoItensPedidoNaTelaFaturamentoBindingSource.Current; }
        }

        /// <summary>
        /// Reads or writes the value in the cell being edited. It is meant for use only between
        /// ShownEditor and HiddenEditor, when _inplaceEditor is set.
        /// </summary>
        public object ConteudoCelulaAtualGridGrupos
        {
            get { return _inplaceEditor.EditValue; }
            set { _inplaceEditor.EditValue = value; }
        }

        /// <summary>
        /// Maps to the CalcEdit value. The designer starts it at 0 and shows it with two decimals
        /// ("#0.00").
        /// </summary>
        public decimal Desconto
        {
            get { return this.cleDesconto.Value; }
            set { this.cleDesconto.Value = value; }
        }

        /// <summary>
        /// The combo holds ETipoDesconto items, so SelectedItem casts back directly.
        /// </summary>
        public ETipoDesconto TipoDesconto
        {
            get { return (ETipoDesconto)this.cboTipoDesconto.SelectedItem; }
            set { this.cboTipoDesconto.SelectedItem = value; }
        }

        /// <summary>
        /// Setting this replaces the items shown. The next change of the current group overwrites
        /// it with that group's Itens.
        /// </summary>
        public IList<IRepresentacaoItemPedidoNaTelaFaturamento> Itens
        {
            get { return (IList<IRepresentacaoItemPedidoNaTelaFaturamento>)this.iRepresentacaoItemPedidoNaTelaFaturamentoBindingSource.DataSource; }
            set { this.iRepresentacaoItemPedidoNaTelaFaturamentoBindingSource.DataSource = value; }
        }

        // Tela associacao titulos
        public IList<dtoTituloFaturamento> TitulosDisponives
        {
            get { return bdsTitulosFaturamento.DataSource as IList<dtoTituloFaturamento>; }
            set { bdsTitulosFaturamento.DataSource = value; }
        }

        public IList<IConta> TitulosAssociados
        {
            get { return bdsTitulosAssociados.DataSource as IList<IConta>; }
            set { bdsTitulosAssociados.DataSource = value; }
        }

        /// <summary>
        /// An empty field reads as 0. NumberStyles.Currency lets the parse accept the currency
        /// symbol and thousands separators that the "c" mask can display, for the current culture.
        /// The setter writes value.ToString(), and the mask formats it for display.
        /// </summary>
        public decimal Faltas
        {
            get { return !String.IsNullOrEmpty(txtFaltas.Text) ? Decimal.Parse(txtFaltas.Text, NumberStyles.Currency) : 0m; }
            set { this.txtFaltas.Text = value.ToString(); }
        }

        public decimal TotalTitulos
        {
            get { return !String.IsNullOrEmpty(txtTotalTitulos.Text) ? Decimal.Parse(txtTotalTitulos.Text, NumberStyles.Currency) : 0m; }
            set { this.txtTotalTitulos.Text = value.ToString(); }
        }

        public decimal Sobras
        {
            get { return !String.IsNullOrEmpty(txtSobras.Text) ? Decimal.Parse(txtSobras.Text, NumberStyles.Currency) : 0m; }
            set { this.txtSobras.Text = value.ToString(); }
        }

        public string QuantidadeTotalPedido
        {
            set { this.txeQtdeTotalPedido.Text = value; }
        }

        public string CaixasTotalPedido
        {
            set { this.txeCaixasTotalPedido.Text = value; }
        }

        public string PrecoCompraTotalPedido
        {
            set { this.txePrecoCompraPedido.Text = value; }
        }

        public string PrecoVendaTotalPedido
        {
            set { this.txePrecoVendaPedido.Text = value; }
        }

        /// <summary>
        /// Returns the text as it stands. Unlike the title totals, it is not parsed.
        /// </summary>
        public string QuantidadeTotalFaturamento
        {
            get { return this.txeQtdeTotalFaturamento.Text; }
            set { this.txeQtdeTotalFaturamento.Text = value; }
        }

        public string CaixasTotalFaturamento
        {
            set { this.txeCaixasTotalFaturamento.Text = value; }
        }

        public string PrecoCompraTotalFaturamento
        {
            set { this.txePrecoCompraFaturamento.Text = value; }
        }

        public string PrecoVendaTotalFaturamento
        {
            get { return this.txePrecoVendaFaturamento.Text; }
            set { this.txePrecoVendaFaturamento.Text = value; }
        }

        public void HabilitarBotaoProximo(bool habilitar)
        {
            btnProximo.Enabled = habilitar;
        }

        /// <summary>
        /// Turns the invoicing button, both grids and both discount controls on or off as a group.
        /// The Next button is controlled separately.
        /// </summary>
        public void HabilitarControlesFaturamento(bool habilitar)
        {
            btnFaturar.Enabled = habilitar;
            gridGrupos.Enabled = habilitar;
            cleDesconto.Enabled = habilitar;
            cboTipoDesconto.Enabled = habilitar;
            gridItens.Enabled = habilitar;
        }

        /// <summary>
        /// Renames the code and name columns of the groups grid to say what the groups are formed
        /// by: supplier for purchase orders, customer for sales orders, and generic captions for
        /// any other type.
        /// </summary>
        public void AjustarParaTipoDePedido(ETipoPedido tipo)
        {
            if (tipo.Equals(ETipoPedido.Compra))
                AjustarRotulosCriterioFormacaoGruposItens("Código Fornecedor", "Razão Social Fornecedor");
            else if (tipo.Equals(ETipoPedido.Venda))
                AjustarRotulosCriterioFormacaoGruposItens("Código Cliente", "Razão Social Cliente");
            else
                AjustarRotulosCriterioFormacaoGruposItens("Código", "Nome");
        }

        /// <summary>
        /// Returns true only when the user answers Yes. Closing the box counts as No.
        /// </summary>
        public bool Questionar(string questao)
        {
            return MessageBox.Show(questao, "Alerta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void Avisar(string aviso)
        {
            MessageBox.Show(aviso, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Makes the items grid re-read its bound list, so changes the controller made to the items
        /// in place appear without rebinding.
        /// </summary>
        public void AtualizarGridItens()
        {
            gridItens.RefreshDataSource();
        }

        public void Fechar()
        {
            this.Close();
        }

        /// <summary>
        /// Pushes pending edits of the focused group row to its bound object and repaints that row.
        /// </summary>
        public void AtualizarGrupoAtualGridGrupos()
        {
            gridViewGrupos.UpdateCurrentRow();
        }

        #endregion ITelaFaturamentoPedido Members

        #region Métodos Privados

        private void AjustarRotulosCriterioFormacaoGruposItens(string nomeColCodigo, string nomeColNome)
        {
            this.colCodigoCriterioFormacao.Caption = nomeColCodigo;
            this.colNomeCriterioFormacao.Caption = nomeColNome;
        }

        #endregion Métodos Privados

        private void txtValorFiltro_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces the available titles with whatever the controller loads, bypassing the
        /// TitulosDisponives setter.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            this.bdsTitulosFaturamento.DataSource = _controlador.CarregarTitulos();
        }

        /// <summary>
        /// Associating all titles, associating the selected ones, and removing one title are all
        /// done by the controller. It refreshes the title lists and the totals through the
        /// properties above.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            _controlador.AssociarTodosTitulos();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            _controlador.AssociarTitulosSelecionados();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Passes the focused associated title, or null if that source has no current item or
            // it is not an IConta.
            _controlador.DesassociatTitulo(bdsTitulosAssociados.Current as IConta);
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
            PesquisarPedidos();
        }

        /// <summary>
        /// Releases the designer container, which owns the binding sources, and then the form's own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The designer layout has four rows: order data, a tab control with an items tab and a
        /// titles tab, the totals box, and the action buttons. On the items tab the groups grid
        /// sits above the items grid and the discount box. On the titles tab the available titles
        /// come first, then the control row with the totals, then the associated titles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelaFaturamentoPedido));
            this.gridItens = new DevExpress.XtraGrid.GridControl();
            this.iRepresentacaoItemPedidoNaTelaFaturamentoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.iGrupoItensPedidoNaTelaFaturamentoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewItens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelecionadoParaFaturamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarca1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCodigoProduto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescricaoProduto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCor1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantidadeProdutos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantidadeCaixas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalCompra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalVenda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblVendedor = new System.Windows.Forms.Label();
            this.txtNomeCliente = new System.Windows.Forms.TextBox();
            this.lblCliente = new System.Windows.Forms.Label();
            this.btnFaturar = new System.Windows.Forms.Button();
            this.btnProximo = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtIdPedido = new System.Windows.Forms.TextBox();
            this.lblIdPedido = new System.Windows.Forms.Label();
            this.txtNumeroPedido = new System.Windows.Forms.TextBox();
            this.lblNumeroPedido = new System.Windows.Forms.Label();
            this.txtCodigoCliente = new System.Windows.Forms.TextBox();
            this.txtCodigoVendedor = new System.Windows.Forms.TextBox();
            this.txtNomeVendedor = new System.Windows.Forms.TextBox();
            this.btnNotasFiscais = new System.Windows.Forms.Button();
            this.colCodigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarca = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModelo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grpItens = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.grpPrecoVenda = new System.Windows.Forms.GroupBox();
            this.txeTipoDescontoPedido = new DevExpress.XtraEditors.TextEdit();
            this.txeTipoAcrescimoPedido = new DevExpress.XtraEditors.TextEdit();
            this.txeDescontoPedido = new DevExpress.XtraEditors.TextEdit();
            this.txeAcrescimoPedido = new DevExpress.XtraEditors.TextEdit();
            this.lblDescontoPedido = new System.Windows.Forms.Label();
            this.lblDesconto = new System.Windows.Forms.Label();
            this.cleDesconto = new DevExpress.XtraEditors.CalcEdit();
            this.cboTipoDesconto = new System.Windows.Forms.ComboBox();
            this.lblAcrescimoPedido = new System.Windows.Forms.Label();
            this.grpTotais = new System.Windows.Forms.GroupBox();
            this.txePrecoVendaPedido = new DevExpress.XtraEditors.TextEdit();
            this.txeQtdeTotalPedido = new DevExpress.XtraEditors.TextEdit();
            this.txeCaixasTotalPedido = new DevExpress.XtraEditors.TextEdit();
            this.txePrecoCompraPedido = new DevExpress.XtraEditors.TextEdit();
            this.lblTotalPedido = new System.Windows.Forms.Label();
            this.txePrecoVendaFaturamento = new DevExpress.XtraEditors.TextEdit();
            this.lblTotalFaturamento = new System.Windows.Forms.Label();
            this.lblQuantidade = new System.Windows.Forms.Label();
            this.lblPrecoVenda = new System.Windows.Forms.Label();
            this.txeQtdeTotalFaturamento = new DevExpress.XtraEditors.TextEdit();
            this.lblCaixas = new System.Windows.Forms.Label();
            this.txePrecoCompraFaturamento = new DevExpress.XtraEditors.TextEdit();
            this.txeCaixasTotalFaturamento = new DevExpress.XtraEditors.TextEdit();
            this.lblPrecoCompra = new System.Windows.Forms.Label();
            this.gridViewGrupos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelecionado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCodigoCriterioFormacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNomeCriterioFormacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumeroPares = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdNotaFiscal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumeroNotaFiscal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataEmissao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dteDataEmissao = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colDataDespacho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dteDataColeta = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridGrupos = new DevExpress.XtraGrid.GridControl();
            this.lblDados = new System.Windows.Forms.Label();
            this.txtTipoPedido = new System.Windows.Forms.TextBox();
            this.lblTipoPedido = new System.Windows.Forms.Label();
            this.tbcFaturamento = new System.Windows.Forms.TabControl();
            this.tbpItensFaturamento = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tbpTitulosAssociados = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gridTitulosAssociados = new DevExpress.XtraGrid.GridControl();
            this.bdsTitulosAssociados = new System.Windows.Forms.BindingSource(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSequencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumeroDuplicata1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataEntrada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataVencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataPrevisao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBanco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAgencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContaCorrente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumeroNotaFiscal1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSerieNotaFiscal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.gridTitulosDisponiveis = new DevExpress.XtraGrid.GridControl();
            this.bdsTitulosFaturamento = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAssociar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumeroDuplicata = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTipoDocumento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValorTitulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.button1 = new System.Windows.Forms.Button();
            this.txtFaltas = new DevExpress.XtraEditors.TextEdit();
            this.button4 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.txtSobras = new DevExpress.XtraEditors.TextEdit();
            this.txtTotalTitulos = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPesquisar = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iRepresentacaoItemPedidoNaTelaFaturamentoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iGrupoItensPedidoNaTelaFaturamentoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItens)).BeginInit();
            this.grpItens.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.grpPrecoVenda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeTipoDescontoPedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeTipoAcrescimoPedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeDescontoPedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeAcrescimoPedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleDesconto.Properties)).BeginInit();
            this.grpTotais.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txePrecoVendaPedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeQtdeTotalPedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeCaixasTotalPedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePrecoCompraPedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePrecoVendaFaturamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeQtdeTotalFaturamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePrecoCompraFaturamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeCaixasTotalFaturamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGrupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataEmissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataEmissao.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataColeta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataColeta.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGrupos)).BeginInit();
            this.tbcFaturamento.SuspendLayout();
            this.tbpItensFaturamento.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tbpTitulosAssociados.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTitulosAssociados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTitulosAssociados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTitulosDisponiveis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTitulosFaturamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaltas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSobras.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalTitulos.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridItens
            // 
            this.gridItens.DataSource = this.iRepresentacaoItemPedidoNaTelaFaturamentoBindingSource;
            this.gridItens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItens.Location = new System.Drawing.Point(3, 3);
            this.gridItens.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridItens.MainView = this.gridViewItens;
            this.gridItens.Name = "gridItens";
            this.gridItens.Size = new System.Drawing.Size(1030, 95);
            this.gridItens.TabIndex = 18;
            this.gridItens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewItens});
            // 
            // iRepresentacaoItemPedidoNaTelaFaturamentoBindingSource
            // 
            this.iRepresentacaoItemPedidoNaTelaFaturamentoBindingSource.DataSource = this.iGrupoItensPedidoNaTelaFaturamentoBindingSource;
            // 
            // iGrupoItensPedidoNaTelaFaturamentoBindingSource
            // 
            this.iGrupoItensPedidoNaTelaFaturamentoBindingSource.DataSource = typeof(GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.IGrupoItensPedidoNaTelaFaturamento);
            this.iGrupoItensPedidoNaTelaFaturamentoBindingSource.CurrentChanged += new System.EventHandler(this.iGrupoItensPedidoNaTelaFaturamentoBindingSource_CurrentChanged);
            // 
            // gridViewItens
            // 
            this.gridViewItens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelecionadoParaFaturamento,
            this.colMarca1,
            this.colCodigoProduto,
            this.colDescricaoProduto,
            this.colCor1,
            this.colQuantidadeProdutos,
            this.colQuantidadeCaixas,
            this.colTotalCompra,
            this.colTotalVenda});
            this.gridViewItens.GridControl = this.gridItens;
            this.gridViewItens.Name = "gridViewItens";
            this.gridViewItens.OptionsCustomization.AllowFilter = false;
            this.gridViewItens.OptionsCustomization.AllowGroup = false;
            this.gridViewItens.OptionsView.ColumnAutoWidth = false;
            this.gridViewItens.OptionsView.ShowGroupPanel = false;
            this.gridViewItens.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridViewItens_ShowGridMenu);
            // 
            // colSelecionadoParaFaturamento
            // 
            this.colSelecionadoParaFaturamento.Caption = "Faturar?";
            this.colSelecionadoParaFaturamento.FieldName = "SelecionadoParaFaturamento";
            this.colSelecionadoParaFaturamento.Name = "colSelecionadoParaFaturamento";
            this.colSelecionadoParaFaturamento.OptionsColumn.AllowEdit = false;
            this.colSelecionadoParaFaturamento.Visible = true;
            this.colSelecionadoParaFaturamento.VisibleIndex = 0;
            this.colSelecionadoParaFaturamento.Width = 63;
            // 
            // colMarca1
            // 
            this.colMarca1.Caption = "Marca";
            this.colMarca1.FieldName = "Marca";
            this.colMarca1.Name = "colMarca1";
            this.colMarca1.OptionsColumn.AllowEdit = false;
            this.colMarca1.OptionsColumn.ReadOnly = true;
            this.colMarca1.Visible = true;
            this.colMarca1.VisibleIndex = 1;
            this.colMarca1.Width = 126;
            // 
            // colCodigoProduto
            // 
            this.colCodigoProduto.Caption = "Código Produto";
            this.colCodigoProduto.FieldName = "CodigoProduto";
            this.colCodigoProduto.Name = "colCodigoProduto";
            this.colCodigoProduto.OptionsColumn.AllowEdit = false;
            this.colCodigoProduto.OptionsColumn.ReadOnly = true;
            this.colCodigoProduto.Visible = true;
            this.colCodigoProduto.VisibleIndex = 2;
            this.colCodigoProduto.Width = 94;
            // 
            // colDescricaoProduto
            // 
            this.colDescricaoProduto.Caption = "Descrição Produto";
            this.colDescricaoProduto.FieldName = "DescricaoProduto";
            this.colDescricaoProduto.Name = "colDescricaoProduto";
            this.colDescricaoProduto.OptionsColumn.AllowEdit = false;
            this.colDescricaoProduto.OptionsColumn.ReadOnly = true;
            this.colDescricaoProduto.Visible = true;
            this.colDescricaoProduto.VisibleIndex = 3;
            this.colDescricaoProduto.Width = 176;
            // 
            // colCor1
            // 
            this.colCor1.Caption = "Cor";
            this.colCor1.FieldName = "Cor";
            this.colCor1.Name = "colCor1";
            this.colCor1.OptionsColumn.AllowEdit = false;
            this.colCor1.OptionsColumn.ReadOnly = true;
            this.colCor1.Visible = true;
            this.colCor1.VisibleIndex = 4;
            this.colCor1.Width = 104;
            // 
            // colQuantidadeProdutos
            // 
            this.colQuantidadeProdutos.Caption = "Qtde. Produtos";
            this.colQuantidadeProdutos.FieldName = "QuantidadeProdutos";
            this.colQuantidadeProdutos.Name = "colQuantidadeProdutos";
            this.colQuantidadeProdutos.OptionsColumn.AllowEdit = false;
            this.colQuantidadeProdutos.OptionsColumn.AllowFocus = false;
            this.colQuantidadeProdutos.OptionsColumn.ReadOnly = true;
            this.colQuantidadeProdutos.Visible = true;
            this.colQuantidadeProdutos.VisibleIndex = 5;
            this.colQuantidadeProdutos.Width = 99;
            // 
            // colQuantidadeCaixas
            // 
            this.colQuantidadeCaixas.Caption = "Qtde. Caixas";
            this.colQuantidadeCaixas.FieldName = "QuantidadeCaixas";
            this.colQuantidadeCaixas.Name = "colQuantidadeCaixas";
            this.colQuantidadeCaixas.OptionsColumn.AllowEdit = false;
            this.colQuantidadeCaixas.OptionsColumn.AllowFocus = false;
            this.colQuantidadeCaixas.OptionsColumn.ReadOnly = true;
            this.colQuantidadeCaixas.Visible = true;
            this.colQuantidadeCaixas.VisibleIndex = 6;
            this.colQuantidadeCaixas.Width = 92;
            // 
            // colTotalCompra
            // 
            this.colTotalCompra.Caption = "Total Compra";
            this.colTotalCompra.FieldName = "TotalCompra";
            this.colTotalCompra.Name = "colTotalCompra";
            this.colTotalCompra.OptionsColumn.AllowEdit = false;
            this.colTotalCompra.OptionsColumn.AllowFocus = false;
            this.colTotalCompra.OptionsColumn.ReadOnly = true;
            this.colTotalCompra.Visible = true;
            this.colTotalCompra.VisibleIndex = 7;
            this.colTotalCompra.Width = 94;
            // 
            // colTotalVenda
            // 
            this.colTotalVenda.Caption = "Total Venda";
            this.colTotalVenda.FieldName = "TotalVenda";
            this.colTotalVenda.Name = "colTotalVenda";
            this.colTotalVenda.OptionsColumn.AllowEdit = false;
            this.colTotalVenda.OptionsColumn.AllowFocus = false;
            this.colTotalVenda.OptionsColumn.ReadOnly = true;
            this.colTotalVenda.Visible = true;
            this.colTotalVenda.VisibleIndex = 8;
            this.colTotalVenda.Width = 92;
            // 
            // lblVendedor
            // 
            this.lblVendedor.AutoSize = true;
            this.lblVendedor.Location = new System.Drawing.Point(379, 55);
            this.lblVendedor.Name = "lblVendedor";
            this.lblVendedor.Size = new System.Drawing.Size(56, 13);
            this.lblVendedor.TabIndex = 21;
            this.lblVendedor.Text = "Vendedor:";
            // 
            // txtNomeCliente
            // 
            this.txtNomeCliente.Location = new System.Drawing.Point(86, 71);
            this.txtNomeCliente.Name = "txtNomeCliente";
            this.txtNomeCliente.ReadOnly = true;
            this.txtNomeCliente.Size = new System.Drawing.Size(290, 20);
            this.txtNomeCliente.TabIndex = 6;
            this.txtNomeCliente.TabStop = false;
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.Location = new System.Drawing.Point(18, 55);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(42, 13);
            this.lblCliente.TabIndex = 15;
            this.lblCliente.Text = "Cliente:";
            // 
            // btnFaturar
            // 
            this.btnFaturar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFaturar.Image = ((System.Drawing.Image)(resources.GetObject("btnFaturar.Image")));
            this.btnFaturar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFaturar.Location = new System.Drawing.Point(672, 602);
            this.btnFaturar.Name = "btnFaturar";
            this.btnFaturar.Size = new System.Drawing.Size(122, 26);
            this.btnFaturar.TabIndex = 70;
            this.btnFaturar.Text = "Faturar Pedido";
            this.btnFaturar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFaturar.UseVisualStyleBackColor = true;
            this.btnFaturar.Click += new System.EventHandler(this.btnFaturar_Click);
            // 
            // btnProximo
            // 
            this.btnProximo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnProximo.Image = ((System.Drawing.Image)(resources.GetObject("btnProximo.Image")));
            this.btnProximo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProximo.Location = new System.Drawing.Point(802, 602);
            this.btnProximo.Name = "btnProximo";
            this.btnProximo.Size = new System.Drawing.Size(122, 26);
            this.btnProximo.TabIndex = 71;
            this.btnProximo.Text = "Próximo Pedido";
            this.btnProximo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnProximo.UseVisualStyleBackColor = true;
            this.btnProximo.Click += new System.EventHandler(this.btnProximo_Click);
            // 
            // btnSair
            // 
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSair.Image = ((System.Drawing.Image)(resources.GetObject("btnSair.Image")));
            this.btnSair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSair.Location = new System.Drawing.Point(933, 602);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(81, 26);
            this.btnSair.TabIndex = 72;
            this.btnSair.Text = "Sair    ";
            this.btnSair.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "gridColumn10";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 8;
            // 
            // txtIdPedido
            // 
            this.txtIdPedido.Location = new System.Drawing.Point(21, 32);
            this.txtIdPedido.Name = "txtIdPedido";
            this.txtIdPedido.ReadOnly = true;
            this.txtIdPedido.Size = new System.Drawing.Size(100, 20);
            this.txtIdPedido.TabIndex = 0;
            this.txtIdPedido.TabStop = false;
            // 
            // lblIdPedido
            // 
            this.lblIdPedido.AutoSize = true;
            this.lblIdPedido.Location = new System.Drawing.Point(18, 16);
            this.lblIdPedido.Name = "lblIdPedido";
            this.lblIdPedido.Size = new System.Drawing.Size(58, 13);
            this.lblIdPedido.TabIndex = 76;
            this.lblIdPedido.Text = "Id. Pedido:";
            // 
            // txtNumeroPedido
            // 
            this.txtNumeroPedido.Location = new System.Drawing.Point(127, 31);
            this.txtNumeroPedido.Name = "txtNumeroPedido";
            this.txtNumeroPedido.ReadOnly = true;
            this.txtNumeroPedido.Size = new System.Drawing.Size(100, 20);
            this.txtNumeroPedido.TabIndex = 2;
            this.txtNumeroPedido.TabStop = false;
            // 
            // lblNumeroPedido
            // 
            this.lblNumeroPedido.AutoSize = true;
            this.lblNumeroPedido.Location = new System.Drawing.Point(124, 15);
            this.lblNumeroPedido.Name = "lblNumeroPedido";
            this.lblNumeroPedido.Size = new System.Drawing.Size(58, 13);
            this.lblNumeroPedido.TabIndex = 74;
            this.lblNumeroPedido.Text = "Nº Pedido:";
            // 
            // txtCodigoCliente
            // 
            this.txtCodigoCliente.BackColor = System.Drawing.SystemColors.Control;
            this.txtCodigoCliente.Location = new System.Drawing.Point(21, 71);
            this.txtCodigoCliente.Name = "txtCodigoCliente";
            this.txtCodigoCliente.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoCliente.TabIndex = 4;
            this.txtCodigoCliente.TabStop = false;
            // 
            // txtCodigoVendedor
            // 
            this.txtCodigoVendedor.BackColor = System.Drawing.SystemColors.Control;
            this.txtCodigoVendedor.Location = new System.Drawing.Point(382, 71);
            this.txtCodigoVendedor.Name = "txtCodigoVendedor";
            this.txtCodigoVendedor.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoVendedor.TabIndex = 8;
            this.txtCodigoVendedor.TabStop = false;
            // 
            // txtNomeVendedor
            // 
            this.txtNomeVendedor.Location = new System.Drawing.Point(447, 71);
            this.txtNomeVendedor.Name = "txtNomeVendedor";
            this.txtNomeVendedor.ReadOnly = true;
            this.txtNomeVendedor.Size = new System.Drawing.Size(290, 20);
            this.txtNomeVendedor.TabIndex = 10;
            this.txtNomeVendedor.TabStop = false;
            // 
            // btnNotasFiscais
            // 
            this.btnNotasFiscais.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNotasFiscais.Image = ((System.Drawing.Image)(resources.GetObject("btnNotasFiscais.Image")));
            this.btnNotasFiscais.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotasFiscais.Location = new System.Drawing.Point(736, 32);
            this.btnNotasFiscais.Name = "btnNotasFiscais";
            this.btnNotasFiscais.Size = new System.Drawing.Size(96, 31);
            this.btnNotasFiscais.TabIndex = 83;
            this.btnNotasFiscais.Text = "Notas Fiscais";
            this.btnNotasFiscais.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNotasFiscais.UseVisualStyleBackColor = true;
            this.btnNotasFiscais.Click += new System.EventHandler(this.btnNotasFiscais_Click);
            // 
            // colCodigo
            // 
            this.colCodigo.Caption = "Codigo";
            this.colCodigo.FieldName = "Codigo";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.Visible = true;
            this.colCodigo.VisibleIndex = 0;
            // 
            // colDescricao
            // 
            this.colDescricao.Caption = "Descricao";
            this.colDescricao.FieldName = "Descricao";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.Visible = true;
            this.colDescricao.VisibleIndex = 1;
            // 
            // colTipo
            // 
            this.colTipo.Caption = "Tipo";
            this.colTipo.FieldName = "Tipo";
            this.colTipo.Name = "colTipo";
            this.colTipo.Visible = true;
            this.colTipo.VisibleIndex = 2;
            // 
            // colMarca
            // 
            this.colMarca.Caption = "Marca";
            this.colMarca.FieldName = "Marca";
            this.colMarca.Name = "colMarca";
            this.colMarca.Visible = true;
            this.colMarca.VisibleIndex = 3;
            // 
            // colModelo
            // 
            this.colModelo.Caption = "Modelo";
            this.colModelo.FieldName = "Modelo";
            this.colModelo.Name = "colModelo";
            this.colModelo.Visible = true;
            this.colModelo.VisibleIndex = 4;
            // 
            // colCor
            // 
            this.colCor.Caption = "Cor";
            this.colCor.FieldName = "Cor";
            this.colCor.Name = "colCor";
            this.colCor.Visible = true;
            this.colCor.VisibleIndex = 5;
            // 
            // grpItens
            // 
            this.grpItens.Controls.Add(this.tableLayoutPanel4);
            this.grpItens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpItens.Location = new System.Drawing.Point(3, 165);
            this.grpItens.Name = "grpItens";
            this.grpItens.Size = new System.Drawing.Size(991, 190);
            this.grpItens.TabIndex = 85;
            this.grpItens.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.gridItens, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.grpPrecoVenda, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(985, 171);
            this.tableLayoutPanel4.TabIndex = 112;
            // 
            // grpPrecoVenda
            // 
            this.grpPrecoVenda.Controls.Add(this.txeTipoDescontoPedido);
            this.grpPrecoVenda.Controls.Add(this.txeTipoAcrescimoPedido);
            this.grpPrecoVenda.Controls.Add(this.txeDescontoPedido);
            this.grpPrecoVenda.Controls.Add(this.txeAcrescimoPedido);
            this.grpPrecoVenda.Controls.Add(this.lblDescontoPedido);
            this.grpPrecoVenda.Controls.Add(this.lblDesconto);
            this.grpPrecoVenda.Controls.Add(this.cleDesconto);
            this.grpPrecoVenda.Controls.Add(this.cboTipoDesconto);
            this.grpPrecoVenda.Controls.Add(this.lblAcrescimoPedido);
            this.grpPrecoVenda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPrecoVenda.Location = new System.Drawing.Point(3, 104);
            this.grpPrecoVenda.Name = "grpPrecoVenda";
            this.grpPrecoVenda.Size = new System.Drawing.Size(1030, 64);
            this.grpPrecoVenda.TabIndex = 111;
            this.grpPrecoVenda.TabStop = false;
            this.grpPrecoVenda.Text = "Preço Venda:";
            // 
            // txeTipoDescontoPedido
            // 
            this.txeTipoDescontoPedido.Location = new System.Drawing.Point(835, 21);
            this.txeTipoDescontoPedido.Name = "txeTipoDescontoPedido";
            this.txeTipoDescontoPedido.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txeTipoDescontoPedido.Properties.Appearance.Options.UseBackColor = true;
            this.txeTipoDescontoPedido.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txeTipoDescontoPedido.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeTipoDescontoPedido.Properties.Mask.IgnoreMaskBlank = false;
            this.txeTipoDescontoPedido.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeTipoDescontoPedido.Size = new System.Drawing.Size(88, 22);
            this.txeTipoDescontoPedido.TabIndex = 129;
            this.txeTipoDescontoPedido.TabStop = false;
            // 
            // txeTipoAcrescimoPedido
            // 
            this.txeTipoAcrescimoPedido.Location = new System.Drawing.Point(580, 21);
            this.txeTipoAcrescimoPedido.Name = "txeTipoAcrescimoPedido";
            this.txeTipoAcrescimoPedido.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txeTipoAcrescimoPedido.Properties.Appearance.Options.UseBackColor = true;
            this.txeTipoAcrescimoPedido.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txeTipoAcrescimoPedido.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeTipoAcrescimoPedido.Properties.Mask.IgnoreMaskBlank = false;
            this.txeTipoAcrescimoPedido.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeTipoAcrescimoPedido.Size = new System.Drawing.Size(88, 22);
            this.txeTipoAcrescimoPedido.TabIndex = 128;
            this.txeTipoAcrescimoPedido.TabStop = false;
            // 
            // txeDescontoPedido
            // 
            this.txeDescontoPedido.Location = new System.Drawing.Point(743, 21);
            this.txeDescontoPedido.Name = "txeDescontoPedido";
            this.txeDescontoPedido.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txeDescontoPedido.Properties.Appearance.Options.UseBackColor = true;
            this.txeDescontoPedido.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txeDescontoPedido.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeDescontoPedido.Properties.Mask.IgnoreMaskBlank = false;
            this.txeDescontoPedido.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeDescontoPedido.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeDescontoPedido.Size = new System.Drawing.Size(88, 22);
            this.txeDescontoPedido.TabIndex = 127;
            this.txeDescontoPedido.TabStop = false;
            // 
            // txeAcrescimoPedido
            // 
            this.txeAcrescimoPedido.Location = new System.Drawing.Point(488, 21);
            this.txeAcrescimoPedido.Name = "txeAcrescimoPedido";
            this.txeAcrescimoPedido.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txeAcrescimoPedido.Properties.Appearance.Options.UseBackColor = true;
            this.txeAcrescimoPedido.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txeAcrescimoPedido.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeAcrescimoPedido.Properties.Mask.IgnoreMaskBlank = false;
            this.txeAcrescimoPedido.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeAcrescimoPedido.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeAcrescimoPedido.Size = new System.Drawing.Size(88, 22);
            this.txeAcrescimoPedido.TabIndex = 126;
            this.txeAcrescimoPedido.TabStop = false;
            // 
            // lblDescontoPedido
            // 
            this.lblDescontoPedido.AutoSize = true;
            this.lblDescontoPedido.Location = new System.Drawing.Point(680, 25);
            this.lblDescontoPedido.Name = "lblDescontoPedido";
            this.lblDescontoPedido.Size = new System.Drawing.Size(61, 13);
            this.lblDescontoPedido.TabIndex = 122;
            this.lblDescontoPedido.Text = "Descontos:";
            // 
            // lblDesconto
            // 
            this.lblDesconto.AutoSize = true;
            this.lblDesconto.Location = new System.Drawing.Point(6, 25);
            this.lblDesconto.Name = "lblDesconto";
            this.lblDesconto.Size = new System.Drawing.Size(153, 13);
            this.lblDesconto.TabIndex = 119;
            this.lblDesconto.Text = "Descontos para o faturamento:";
            // 
            // cleDesconto
            // 
            this.cleDesconto.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cleDesconto.Location = new System.Drawing.Point(165, 21);
            this.cleDesconto.Name = "cleDesconto";
            this.cleDesconto.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.cleDesconto.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cleDesconto.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.cleDesconto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cleDesconto.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.cleDesconto.Properties.DisplayFormat.FormatString = "#0.00";
            this.cleDesconto.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cleDesconto.Size = new System.Drawing.Size(87, 22);
            this.cleDesconto.TabIndex = 117;
            this.cleDesconto.TextChanged += new System.EventHandler(this.cleDesconto_TextChanged);
            // 
            // cboTipoDesconto
            // 
            this.cboTipoDesconto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoDesconto.FormattingEnabled = true;
            this.cboTipoDesconto.Location = new System.Drawing.Point(258, 22);
            this.cboTipoDesconto.Name = "cboTipoDesconto";
            this.cboTipoDesconto.Size = new System.Drawing.Size(143, 21);
            this.cboTipoDesconto.TabIndex = 118;
            this.cboTipoDesconto.SelectedValueChanged += new System.EventHandler(this.cboTipoDesconto_SelectedValueChanged);
            // 
            // lblAcrescimoPedido
            // 
            this.lblAcrescimoPedido.AutoSize = true;
            this.lblAcrescimoPedido.Location = new System.Drawing.Point(418, 25);
            this.lblAcrescimoPedido.Name = "lblAcrescimoPedido";
            this.lblAcrescimoPedido.Size = new System.Drawing.Size(64, 13);
            this.lblAcrescimoPedido.TabIndex = 120;
            this.lblAcrescimoPedido.Text = "Acréscimos:";
            // 
            // grpTotais
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.grpTotais, 3);
            this.grpTotais.Controls.Add(this.txePrecoVendaPedido);
            this.grpTotais.Controls.Add(this.txeQtdeTotalPedido);
            this.grpTotais.Controls.Add(this.txeCaixasTotalPedido);
            this.grpTotais.Controls.Add(this.txePrecoCompraPedido);
            this.grpTotais.Controls.Add(this.lblTotalPedido);
            this.grpTotais.Controls.Add(this.txePrecoVendaFaturamento);
            this.grpTotais.Controls.Add(this.lblTotalFaturamento);
            this.grpTotais.Controls.Add(this.lblQuantidade);
            this.grpTotais.Controls.Add(this.lblPrecoVenda);
            this.grpTotais.Controls.Add(this.txeQtdeTotalFaturamento);
            this.grpTotais.Controls.Add(this.lblCaixas);
            this.grpTotais.Controls.Add(this.txePrecoCompraFaturamento);
            this.grpTotais.Controls.Add(this.txeCaixasTotalFaturamento);
            this.grpTotais.Controls.Add(this.lblPrecoCompra);
            this.grpTotais.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTotais.Location = new System.Drawing.Point(3, 512);
            this.grpTotais.Name = "grpTotais";
            this.grpTotais.Size = new System.Drawing.Size(1011, 84);
            this.grpTotais.TabIndex = 110;
            this.grpTotais.TabStop = false;
            this.grpTotais.Text = "Totais:";
            // 
            // txePrecoVendaPedido
            // 
            this.txePrecoVendaPedido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txePrecoVendaPedido.Location = new System.Drawing.Point(916, 29);
            this.txePrecoVendaPedido.Name = "txePrecoVendaPedido";
            this.txePrecoVendaPedido.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txePrecoVendaPedido.Properties.Appearance.Options.UseBackColor = true;
            this.txePrecoVendaPedido.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txePrecoVendaPedido.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txePrecoVendaPedido.Properties.Mask.EditMask = "c";
            this.txePrecoVendaPedido.Properties.Mask.IgnoreMaskBlank = false;
            this.txePrecoVendaPedido.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txePrecoVendaPedido.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txePrecoVendaPedido.Size = new System.Drawing.Size(88, 22);
            this.txePrecoVendaPedido.TabIndex = 26;
            this.txePrecoVendaPedido.TabStop = false;
            // 
            // txeQtdeTotalPedido
            // 
            this.txeQtdeTotalPedido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txeQtdeTotalPedido.Location = new System.Drawing.Point(632, 29);
            this.txeQtdeTotalPedido.Name = "txeQtdeTotalPedido";
            this.txeQtdeTotalPedido.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txeQtdeTotalPedido.Properties.Appearance.Options.UseBackColor = true;
            this.txeQtdeTotalPedido.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txeQtdeTotalPedido.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeQtdeTotalPedido.Properties.Mask.IgnoreMaskBlank = false;
            this.txeQtdeTotalPedido.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeQtdeTotalPedido.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeQtdeTotalPedido.Size = new System.Drawing.Size(88, 22);
            this.txeQtdeTotalPedido.TabIndex = 20;
            this.txeQtdeTotalPedido.TabStop = false;
            // 
            // txeCaixasTotalPedido
            // 
            this.txeCaixasTotalPedido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txeCaixasTotalPedido.Location = new System.Drawing.Point(727, 29);
            this.txeCaixasTotalPedido.Name = "txeCaixasTotalPedido";
            this.txeCaixasTotalPedido.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txeCaixasTotalPedido.Properties.Appearance.Options.UseBackColor = true;
            this.txeCaixasTotalPedido.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txeCaixasTotalPedido.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeCaixasTotalPedido.Properties.Mask.IgnoreMaskBlank = false;
            this.txeCaixasTotalPedido.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeCaixasTotalPedido.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeCaixasTotalPedido.Size = new System.Drawing.Size(88, 22);
            this.txeCaixasTotalPedido.TabIndex = 22;
            this.txeCaixasTotalPedido.TabStop = false;
            // 
            // txePrecoCompraPedido
            // 
            this.txePrecoCompraPedido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txePrecoCompraPedido.Location = new System.Drawing.Point(823, 29);
            this.txePrecoCompraPedido.Name = "txePrecoCompraPedido";
            this.txePrecoCompraPedido.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txePrecoCompraPedido.Properties.Appearance.Options.UseBackColor = true;
            this.txePrecoCompraPedido.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txePrecoCompraPedido.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txePrecoCompraPedido.Properties.Mask.EditMask = "c";
            this.txePrecoCompraPedido.Properties.Mask.IgnoreMaskBlank = false;
            this.txePrecoCompraPedido.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txePrecoCompraPedido.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txePrecoCompraPedido.Size = new System.Drawing.Size(88, 22);
            this.txePrecoCompraPedido.TabIndex = 24;
            this.txePrecoCompraPedido.TabStop = false;
            // 
            // lblTotalPedido
            // 
            this.lblTotalPedido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalPedido.AutoSize = true;
            this.lblTotalPedido.Location = new System.Drawing.Point(456, 30);
            this.lblTotalPedido.Name = "lblTotalPedido";
            this.lblTotalPedido.Size = new System.Drawing.Size(85, 13);
            this.lblTotalPedido.TabIndex = 94;
            this.lblTotalPedido.Text = "Total do Pedido:";
            // 
            // txePrecoVendaFaturamento
            // 
            this.txePrecoVendaFaturamento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txePrecoVendaFaturamento.Location = new System.Drawing.Point(916, 54);
            this.txePrecoVendaFaturamento.Name = "txePrecoVendaFaturamento";
            this.txePrecoVendaFaturamento.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txePrecoVendaFaturamento.Properties.Appearance.Options.UseBackColor = true;
            this.txePrecoVendaFaturamento.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txePrecoVendaFaturamento.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txePrecoVendaFaturamento.Properties.Mask.EditMask = "c";
            this.txePrecoVendaFaturamento.Properties.Mask.IgnoreMaskBlank = false;
            this.txePrecoVendaFaturamento.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txePrecoVendaFaturamento.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txePrecoVendaFaturamento.Size = new System.Drawing.Size(88, 22);
            this.txePrecoVendaFaturamento.TabIndex = 34;
            this.txePrecoVendaFaturamento.TabStop = false;
            // 
            // lblTotalFaturamento
            // 
            this.lblTotalFaturamento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalFaturamento.AutoSize = true;
            this.lblTotalFaturamento.Location = new System.Drawing.Point(456, 56);
            this.lblTotalFaturamento.Name = "lblTotalFaturamento";
            this.lblTotalFaturamento.Size = new System.Drawing.Size(111, 13);
            this.lblTotalFaturamento.TabIndex = 89;
            this.lblTotalFaturamento.Text = "Total do Faturamento:";
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuantidade.AutoSize = true;
            this.lblQuantidade.Location = new System.Drawing.Point(629, 14);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.Size = new System.Drawing.Size(62, 13);
            this.lblQuantidade.TabIndex = 95;
            this.lblQuantidade.Text = "Quantidade";
            // 
            // lblPrecoVenda
            // 
            this.lblPrecoVenda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrecoVenda.AutoSize = true;
            this.lblPrecoVenda.Location = new System.Drawing.Point(913, 14);
            this.lblPrecoVenda.Name = "lblPrecoVenda";
            this.lblPrecoVenda.Size = new System.Drawing.Size(69, 13);
            this.lblPrecoVenda.TabIndex = 107;
            this.lblPrecoVenda.Text = "Preço Venda";
            // 
            // txeQtdeTotalFaturamento
            // 
            this.txeQtdeTotalFaturamento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txeQtdeTotalFaturamento.Location = new System.Drawing.Point(632, 54);
            this.txeQtdeTotalFaturamento.Name = "txeQtdeTotalFaturamento";
            this.txeQtdeTotalFaturamento.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txeQtdeTotalFaturamento.Properties.Appearance.Options.UseBackColor = true;
            this.txeQtdeTotalFaturamento.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txeQtdeTotalFaturamento.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeQtdeTotalFaturamento.Properties.Mask.IgnoreMaskBlank = false;
            this.txeQtdeTotalFaturamento.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeQtdeTotalFaturamento.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeQtdeTotalFaturamento.Size = new System.Drawing.Size(88, 22);
            this.txeQtdeTotalFaturamento.TabIndex = 28;
            this.txeQtdeTotalFaturamento.TabStop = false;
            // 
            // lblCaixas
            // 
            this.lblCaixas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCaixas.AutoSize = true;
            this.lblCaixas.Location = new System.Drawing.Point(724, 14);
            this.lblCaixas.Name = "lblCaixas";
            this.lblCaixas.Size = new System.Drawing.Size(38, 13);
            this.lblCaixas.TabIndex = 101;
            this.lblCaixas.Text = "Caixas";
            // 
            // txePrecoCompraFaturamento
            // 
            this.txePrecoCompraFaturamento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txePrecoCompraFaturamento.Location = new System.Drawing.Point(823, 54);
            this.txePrecoCompraFaturamento.Name = "txePrecoCompraFaturamento";
            this.txePrecoCompraFaturamento.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txePrecoCompraFaturamento.Properties.Appearance.Options.UseBackColor = true;
            this.txePrecoCompraFaturamento.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txePrecoCompraFaturamento.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txePrecoCompraFaturamento.Properties.Mask.EditMask = "c";
            this.txePrecoCompraFaturamento.Properties.Mask.IgnoreMaskBlank = false;
            this.txePrecoCompraFaturamento.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txePrecoCompraFaturamento.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txePrecoCompraFaturamento.Size = new System.Drawing.Size(88, 22);
            this.txePrecoCompraFaturamento.TabIndex = 32;
            this.txePrecoCompraFaturamento.TabStop = false;
            // 
            // txeCaixasTotalFaturamento
            // 
            this.txeCaixasTotalFaturamento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txeCaixasTotalFaturamento.Location = new System.Drawing.Point(727, 54);
            this.txeCaixasTotalFaturamento.Name = "txeCaixasTotalFaturamento";
            this.txeCaixasTotalFaturamento.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txeCaixasTotalFaturamento.Properties.Appearance.Options.UseBackColor = true;
            this.txeCaixasTotalFaturamento.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txeCaixasTotalFaturamento.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeCaixasTotalFaturamento.Properties.Mask.IgnoreMaskBlank = false;
            this.txeCaixasTotalFaturamento.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeCaixasTotalFaturamento.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeCaixasTotalFaturamento.Size = new System.Drawing.Size(88, 22);
            this.txeCaixasTotalFaturamento.TabIndex = 30;
            this.txeCaixasTotalFaturamento.TabStop = false;
            // 
            // lblPrecoCompra
            // 
            this.lblPrecoCompra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrecoCompra.AutoSize = true;
            this.lblPrecoCompra.Location = new System.Drawing.Point(820, 14);
            this.lblPrecoCompra.Name = "lblPrecoCompra";
            this.lblPrecoCompra.Size = new System.Drawing.Size(74, 13);
            this.lblPrecoCompra.TabIndex = 104;
            this.lblPrecoCompra.Text = "Preço Compra";
            // 
            // gridViewGrupos
            // 
            this.gridViewGrupos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelecionado,
            this.colCodigoCriterioFormacao,
            this.colNomeCriterioFormacao,
            this.colNumeroPares,
            this.colIdNotaFiscal,
            this.colNumeroNotaFiscal,
            this.colDataEmissao,
            this.colDataDespacho});
            this.gridViewGrupos.GridControl = this.gridGrupos;
            this.gridViewGrupos.Name = "gridViewGrupos";
            this.gridViewGrupos.OptionsCustomization.AllowFilter = false;
            this.gridViewGrupos.OptionsCustomization.AllowGroup = false;
            this.gridViewGrupos.OptionsView.ColumnAutoWidth = false;
            this.gridViewGrupos.OptionsView.ShowGroupPanel = false;
            this.gridViewGrupos.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridViewGrupos_ShowGridMenu);
            this.gridViewGrupos.HiddenEditor += new System.EventHandler(this.gridViewDados_HiddenEditor);
            this.gridViewGrupos.ShownEditor += new System.EventHandler(this.gridViewDados_ShownEditor);
            // 
            // colSelecionado
            // 
            this.colSelecionado.Caption = "Faturar?";
            this.colSelecionado.FieldName = "Selecionado";
            this.colSelecionado.Name = "colSelecionado";
            this.colSelecionado.Visible = true;
            this.colSelecionado.VisibleIndex = 0;
            this.colSelecionado.Width = 53;
            // 
            // colCodigoCriterioFormacao
            // 
            this.colCodigoCriterioFormacao.Caption = "Código";
            this.colCodigoCriterioFormacao.FieldName = "Codigo";
            this.colCodigoCriterioFormacao.Name = "colCodigoCriterioFormacao";
            this.colCodigoCriterioFormacao.OptionsColumn.ReadOnly = true;
            this.colCodigoCriterioFormacao.Visible = true;
            this.colCodigoCriterioFormacao.VisibleIndex = 1;
            this.colCodigoCriterioFormacao.Width = 95;
            // 
            // colNomeCriterioFormacao
            // 
            this.colNomeCriterioFormacao.Caption = "Nome";
            this.colNomeCriterioFormacao.FieldName = "Nome";
            this.colNomeCriterioFormacao.Name = "colNomeCriterioFormacao";
            this.colNomeCriterioFormacao.OptionsColumn.ReadOnly = true;
            this.colNomeCriterioFormacao.Visible = true;
            this.colNomeCriterioFormacao.VisibleIndex = 2;
            this.colNomeCriterioFormacao.Width = 250;
            // 
            // colNumeroPares
            // 
            this.colNumeroPares.Caption = "Nº Pares";
            this.colNumeroPares.FieldName = "NumeroPares";
            this.colNumeroPares.Name = "colNumeroPares";
            this.colNumeroPares.OptionsColumn.ReadOnly = true;
            this.colNumeroPares.Visible = true;
            this.colNumeroPares.VisibleIndex = 3;
            // 
            // colIdNotaFiscal
            // 
            this.colIdNotaFiscal.Caption = "Id. Nota Fiscal";
            this.colIdNotaFiscal.FieldName = "IdNotaFiscal";
            this.colIdNotaFiscal.Name = "colIdNotaFiscal";
            this.colIdNotaFiscal.Visible = true;
            this.colIdNotaFiscal.VisibleIndex = 4;
            this.colIdNotaFiscal.Width = 92;
            // 
            // colNumeroNotaFiscal
            // 
            this.colNumeroNotaFiscal.Caption = "Número Nota Fiscal";
            this.colNumeroNotaFiscal.FieldName = "NumeroNotaFiscal";
            this.colNumeroNotaFiscal.Name = "colNumeroNotaFiscal";
            this.colNumeroNotaFiscal.OptionsColumn.ReadOnly = true;
            this.colNumeroNotaFiscal.Visible = true;
            this.colNumeroNotaFiscal.VisibleIndex = 5;
            this.colNumeroNotaFiscal.Width = 159;
            // 
            // colDataEmissao
            // 
            this.colDataEmissao.Caption = "Data de Emissão";
            this.colDataEmissao.ColumnEdit = this.dteDataEmissao;
            this.colDataEmissao.FieldName = "DataEmissao";
            this.colDataEmissao.Name = "colDataEmissao";
            this.colDataEmissao.Visible = true;
            this.colDataEmissao.VisibleIndex = 6;
            this.colDataEmissao.Width = 111;
            // 
            // dteDataEmissao
            // 
            this.dteDataEmissao.AutoHeight = false;
            this.dteDataEmissao.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDataEmissao.Name = "dteDataEmissao";
            this.dteDataEmissao.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // colDataDespacho
            // 
            this.colDataDespacho.Caption = "Data de Despacho";
            this.colDataDespacho.ColumnEdit = this.dteDataColeta;
            this.colDataDespacho.FieldName = "DataDespacho";
            this.colDataDespacho.Name = "colDataDespacho";
            this.colDataDespacho.Visible = true;
            this.colDataDespacho.VisibleIndex = 7;
            this.colDataDespacho.Width = 113;
            // 
            // dteDataColeta
            // 
            this.dteDataColeta.AutoHeight = false;
            this.dteDataColeta.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDataColeta.Name = "dteDataColeta";
            this.dteDataColeta.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // gridGrupos
            // 
            this.gridGrupos.DataSource = this.iGrupoItensPedidoNaTelaFaturamentoBindingSource;
            this.gridGrupos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGrupos.Location = new System.Drawing.Point(3, 18);
            this.gridGrupos.MainView = this.gridViewGrupos;
            this.gridGrupos.Name = "gridGrupos";
            this.gridGrupos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.dteDataEmissao,
            this.dteDataColeta});
            this.gridGrupos.Size = new System.Drawing.Size(991, 141);
            this.gridGrupos.TabIndex = 12;
            this.gridGrupos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewGrupos});
            // 
            // lblDados
            // 
            this.lblDados.AutoSize = true;
            this.lblDados.Location = new System.Drawing.Point(3, 0);
            this.lblDados.Name = "lblDados";
            this.lblDados.Size = new System.Drawing.Size(322, 13);
            this.lblDados.TabIndex = 87;
            this.lblDados.Text = "Selecione os itens a faturar e informe os dados para o faturamento:";
            // 
            // txtTipoPedido
            // 
            this.txtTipoPedido.Location = new System.Drawing.Point(233, 31);
            this.txtTipoPedido.Name = "txtTipoPedido";
            this.txtTipoPedido.ReadOnly = true;
            this.txtTipoPedido.Size = new System.Drawing.Size(143, 20);
            this.txtTipoPedido.TabIndex = 88;
            this.txtTipoPedido.TabStop = false;
            // 
            // lblTipoPedido
            // 
            this.lblTipoPedido.AutoSize = true;
            this.lblTipoPedido.Location = new System.Drawing.Point(230, 15);
            this.lblTipoPedido.Name = "lblTipoPedido";
            this.lblTipoPedido.Size = new System.Drawing.Size(67, 13);
            this.lblTipoPedido.TabIndex = 89;
            this.lblTipoPedido.Text = "Tipo Pedido:";
            // 
            // tbcFaturamento
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.tbcFaturamento, 3);
            this.tbcFaturamento.Controls.Add(this.tbpItensFaturamento);
            this.tbcFaturamento.Controls.Add(this.tbpTitulosAssociados);
            this.tbcFaturamento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcFaturamento.Location = new System.Drawing.Point(3, 116);
            this.tbcFaturamento.Name = "tbcFaturamento";
            this.tbcFaturamento.SelectedIndex = 0;
            this.tbcFaturamento.Size = new System.Drawing.Size(1011, 390);
            this.tbcFaturamento.TabIndex = 90;
            // 
            // tbpItensFaturamento
            // 
            this.tbpItensFaturamento.Controls.Add(this.tableLayoutPanel3);
            this.tbpItensFaturamento.Location = new System.Drawing.Point(4, 22);
            this.tbpItensFaturamento.Name = "tbpItensFaturamento";
            this.tbpItensFaturamento.Padding = new System.Windows.Forms.Padding(3);
            this.tbpItensFaturamento.Size = new System.Drawing.Size(1003, 364);
            this.tbpItensFaturamento.TabIndex = 0;
            this.tbpItensFaturamento.Text = "Faturamento Itens do Pedido";
            this.tbpItensFaturamento.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.lblDados, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.grpItens, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.gridGrupos, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(997, 358);
            this.tableLayoutPanel3.TabIndex = 88;
            // 
            // tbpTitulosAssociados
            // 
            this.tbpTitulosAssociados.Controls.Add(this.tableLayoutPanel1);
            this.tbpTitulosAssociados.Location = new System.Drawing.Point(4, 22);
            this.tbpTitulosAssociados.Name = "tbpTitulosAssociados";
            this.tbpTitulosAssociados.Padding = new System.Windows.Forms.Padding(3);
            this.tbpTitulosAssociados.Size = new System.Drawing.Size(1003, 364);
            this.tbpTitulosAssociados.TabIndex = 1;
            this.tbpTitulosAssociados.Text = "Associação de Títulos";
            this.tbpTitulosAssociados.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 232F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tableLayoutPanel1.Controls.Add(this.gridTitulosAssociados, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.gridTitulosDisponiveis, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(997, 358);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // gridTitulosAssociados
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gridTitulosAssociados, 5);
            this.gridTitulosAssociados.DataSource = this.bdsTitulosAssociados;
            this.gridTitulosAssociados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTitulosAssociados.Location = new System.Drawing.Point(3, 234);
            this.gridTitulosAssociados.MainView = this.gridView2;
            this.gridTitulosAssociados.Name = "gridTitulosAssociados";
            this.gridTitulosAssociados.Size = new System.Drawing.Size(991, 337);
            this.gridTitulosAssociados.TabIndex = 7;
            this.gridTitulosAssociados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // bdsTitulosAssociados
            // 
            this.bdsTitulosAssociados.DataSource = typeof(GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro.IConta);
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSequencia,
            this.colNumeroDuplicata1,
            this.colDataEntrada,
            this.colDataVencimento,
            this.colDataPrevisao,
            this.colBanco,
            this.colAgencia,
            this.colContaCorrente,
            this.colNumeroNotaFiscal1,
            this.colSerieNotaFiscal,
            this.colValor});
            this.gridView2.GridControl = this.gridTitulosAssociados;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowGroup = false;
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // colSequencia
            // 
            this.colSequencia.Caption = "Sequencia";
            this.colSequencia.FieldName = "Sequencia";
            this.colSequencia.Name = "colSequencia";
            this.colSequencia.Visible = true;
            this.colSequencia.VisibleIndex = 0;
            this.colSequencia.Width = 69;
            // 
            // colNumeroDuplicata1
            // 
            this.colNumeroDuplicata1.Caption = "Numero Duplicata";
            this.colNumeroDuplicata1.FieldName = "NumeroDuplicata";
            this.colNumeroDuplicata1.Name = "colNumeroDuplicata1";
            this.colNumeroDuplicata1.Visible = true;
            this.colNumeroDuplicata1.VisibleIndex = 1;
            this.colNumeroDuplicata1.Width = 102;
            // 
            // colDataEntrada
            // 
            this.colDataEntrada.Caption = "Data Entrada";
            this.colDataEntrada.FieldName = "DataEntrada";
            this.colDataEntrada.Name = "colDataEntrada";
            this.colDataEntrada.Visible = true;
            this.colDataEntrada.VisibleIndex = 2;
            this.colDataEntrada.Width = 99;
            // 
            // colDataVencimento
            // 
            this.colDataVencimento.Caption = "Data Vencimento";
            this.colDataVencimento.FieldName = "DataVencimento";
            this.colDataVencimento.Name = "colDataVencimento";
            this.colDataVencimento.Visible = true;
            this.colDataVencimento.VisibleIndex = 3;
            this.colDataVencimento.Width = 99;
            // 
            // colDataPrevisao
            // 
            this.colDataPrevisao.Caption = "Data Previsao";
            this.colDataPrevisao.FieldName = "DataPrevisao";
            this.colDataPrevisao.Name = "colDataPrevisao";
            this.colDataPrevisao.Visible = true;
            this.colDataPrevisao.VisibleIndex = 4;
            this.colDataPrevisao.Width = 90;
            // 
            // colBanco
            // 
            this.colBanco.Caption = "Banco";
            this.colBanco.FieldName = "Banco";
            this.colBanco.Name = "colBanco";
            this.colBanco.Visible = true;
            this.colBanco.VisibleIndex = 5;
            this.colBanco.Width = 100;
            // 
            // colAgencia
            // 
            this.colAgencia.Caption = "Agencia";
            this.colAgencia.FieldName = "Agencia";
            this.colAgencia.Name = "colAgencia";
            this.colAgencia.Visible = true;
            this.colAgencia.VisibleIndex = 6;
            this.colAgencia.Width = 81;
            // 
            // colContaCorrente
            // 
            this.colContaCorrente.Caption = "Conta Corrente";
            this.colContaCorrente.FieldName = "ContaCorrente";
            this.colContaCorrente.Name = "colContaCorrente";
            this.colContaCorrente.Visible = true;
            this.colContaCorrente.VisibleIndex = 7;
            this.colContaCorrente.Width = 86;
            // 
            // colNumeroNotaFiscal1
            // 
            this.colNumeroNotaFiscal1.Caption = "Nota Fiscal";
            this.colNumeroNotaFiscal1.FieldName = "NumeroNotaFiscal";
            this.colNumeroNotaFiscal1.Name = "colNumeroNotaFiscal1";
            this.colNumeroNotaFiscal1.Visible = true;
            this.colNumeroNotaFiscal1.VisibleIndex = 8;
            // 
            // colSerieNotaFiscal
            // 
            this.colSerieNotaFiscal.Caption = "Serie Nota";
            this.colSerieNotaFiscal.FieldName = "SerieNotaFiscal";
            this.colSerieNotaFiscal.Name = "colSerieNotaFiscal";
            this.colSerieNotaFiscal.Visible = true;
            this.colSerieNotaFiscal.VisibleIndex = 9;
            this.colSerieNotaFiscal.Width = 65;
            // 
            // colValor
            // 
            this.colValor.Caption = "Valor";
            this.colValor.FieldName = "Valor";
            this.colValor.Name = "colValor";
            this.colValor.Visible = true;
            this.colValor.VisibleIndex = 10;
            this.colValor.Width = 105;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 218);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(178, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Títulos associados ao pedido:";
            // 
            // gridTitulosDisponiveis
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.gridTitulosDisponiveis, 5);
            this.gridTitulosDisponiveis.DataSource = this.bdsTitulosFaturamento;
            this.gridTitulosDisponiveis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTitulosDisponiveis.Location = new System.Drawing.Point(3, 16);
            this.gridTitulosDisponiveis.MainView = this.gridView1;
            this.gridTitulosDisponiveis.Name = "gridTitulosDisponiveis";
            this.gridTitulosDisponiveis.Size = new System.Drawing.Size(991, 130);
            this.gridTitulosDisponiveis.TabIndex = 3;
            this.gridTitulosDisponiveis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // bdsTitulosFaturamento
            // 
            this.bdsTitulosFaturamento.DataSource = typeof(GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Financeiro.dtoTituloFaturamento);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAssociar,
            this.colNumero,
            this.colNumeroDuplicata,
            this.colTipoDocumento,
            this.colValorTitulo});
            this.gridView1.GridControl = this.gridTitulosDisponiveis;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colAssociar
            // 
            this.colAssociar.Caption = "Associar";
            this.colAssociar.FieldName = "Associar";
            this.colAssociar.Name = "colAssociar";
            this.colAssociar.Visible = true;
            this.colAssociar.VisibleIndex = 0;
            this.colAssociar.Width = 70;
            // 
            // colNumero
            // 
            this.colNumero.Caption = "Numero";
            this.colNumero.FieldName = "Numero";
            this.colNumero.Name = "colNumero";
            this.colNumero.OptionsColumn.ReadOnly = true;
            this.colNumero.Visible = true;
            this.colNumero.VisibleIndex = 1;
            this.colNumero.Width = 132;
            // 
            // colNumeroDuplicata
            // 
            this.colNumeroDuplicata.Caption = "NumeroDuplicata";
            this.colNumeroDuplicata.FieldName = "NumeroDuplicata";
            this.colNumeroDuplicata.Name = "colNumeroDuplicata";
            this.colNumeroDuplicata.OptionsColumn.ReadOnly = true;
            this.colNumeroDuplicata.Visible = true;
            this.colNumeroDuplicata.VisibleIndex = 2;
            this.colNumeroDuplicata.Width = 223;
            // 
            // colTipoDocumento
            // 
            this.colTipoDocumento.Caption = "Tipo Documento";
            this.colTipoDocumento.FieldName = "TipoDocumento";
            this.colTipoDocumento.Name = "colTipoDocumento";
            this.colTipoDocumento.Visible = true;
            this.colTipoDocumento.VisibleIndex = 3;
            this.colTipoDocumento.Width = 299;
            // 
            // colValorTitulo
            // 
            this.colValorTitulo.Caption = "Valor";
            this.colValorTitulo.DisplayFormat.FormatString = "#.##9,99";
            this.colValorTitulo.FieldName = "Valor";
            this.colValorTitulo.Name = "colValorTitulo";
            this.colValorTitulo.Visible = true;
            this.colValorTitulo.VisibleIndex = 4;
            this.colValorTitulo.Width = 247;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Títulos disponíveis para associar:";
            // 
            // groupBox2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox2, 5);
            this.groupBox2.Controls.Add(this.tableLayoutPanel5);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 152);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(991, 63);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Controles";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 8;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 332F));
            this.tableLayoutPanel5.Controls.Add(this.button1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.txtFaltas, 6, 1);
            this.tableLayoutPanel5.Controls.Add(this.button4, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.label5, 6, 0);
            this.tableLayoutPanel5.Controls.Add(this.button2, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.txtSobras, 4, 1);
            this.tableLayoutPanel5.Controls.Add(this.txtTotalTitulos, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.label4, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.button3, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.54545F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70.45454F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(985, 44);
            this.tableLayoutPanel5.TabIndex = 28;
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button1.Location = new System.Drawing.Point(3, 8);
            this.button1.Name = "button1";
            this.tableLayoutPanel5.SetRowSpan(this.button1, 2);
            this.button1.Size = new System.Drawing.Size(103, 27);
            this.button1.TabIndex = 4;
            this.button1.Text = "Associar Todos";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtFaltas
            // 
            this.txtFaltas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFaltas.Location = new System.Drawing.Point(562, 16);
            this.txtFaltas.Name = "txtFaltas";
            this.txtFaltas.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txtFaltas.Properties.Appearance.Options.UseBackColor = true;
            this.txtFaltas.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txtFaltas.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtFaltas.Properties.Mask.EditMask = "c";
            this.txtFaltas.Properties.Mask.IgnoreMaskBlank = false;
            this.txtFaltas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtFaltas.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtFaltas.Size = new System.Drawing.Size(88, 22);
            this.txtFaltas.TabIndex = 26;
            this.txtFaltas.TabStop = false;
            // 
            // button4
            // 
            this.button4.AutoSize = true;
            this.button4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.button4.Image = global::GalraRex.CIH_WinForms.Properties.Resources.credito;
            this.button4.Location = new System.Drawing.Point(518, 3);
            this.button4.Name = "button4";
            this.tableLayoutPanel5.SetRowSpan(this.button4, 2);
            this.button4.Size = new System.Drawing.Size(38, 38);
            this.button4.TabIndex = 27;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(562, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Faltas";
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button2.Location = new System.Drawing.Point(112, 8);
            this.button2.Name = "button2";
            this.tableLayoutPanel5.SetRowSpan(this.button2, 2);
            this.button2.Size = new System.Drawing.Size(103, 27);
            this.button2.TabIndex = 5;
            this.button2.Text = "Associar";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtSobras
            // 
            this.txtSobras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSobras.Location = new System.Drawing.Point(424, 16);
            this.txtSobras.Name = "txtSobras";
            this.txtSobras.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txtSobras.Properties.Appearance.Options.UseBackColor = true;
            this.txtSobras.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txtSobras.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtSobras.Properties.Mask.EditMask = "c";
            this.txtSobras.Properties.Mask.IgnoreMaskBlank = false;
            this.txtSobras.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSobras.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSobras.Size = new System.Drawing.Size(88, 22);
            this.txtSobras.TabIndex = 26;
            this.txtSobras.TabStop = false;
            // 
            // txtTotalTitulos
            // 
            this.txtTotalTitulos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotalTitulos.Location = new System.Drawing.Point(330, 16);
            this.txtTotalTitulos.Name = "txtTotalTitulos";
            this.txtTotalTitulos.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotalTitulos.Properties.Appearance.Options.UseBackColor = true;
            this.txtTotalTitulos.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txtTotalTitulos.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtTotalTitulos.Properties.Mask.EditMask = "c";
            this.txtTotalTitulos.Properties.Mask.IgnoreMaskBlank = false;
            this.txtTotalTitulos.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtTotalTitulos.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtTotalTitulos.Size = new System.Drawing.Size(88, 22);
            this.txtTotalTitulos.TabIndex = 26;
            this.txtTotalTitulos.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(424, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Sobras";
            // 
            // button3
            // 
            this.button3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button3.Location = new System.Drawing.Point(221, 8);
            this.button3.Name = "button3";
            this.tableLayoutPanel5.SetRowSpan(this.button3, 2);
            this.button3.Size = new System.Drawing.Size(103, 27);
            this.button3.TabIndex = 6;
            this.button3.Text = "Desassociar";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(330, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Valor dos títulos";
            // 
            // groupBox1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.groupBox1, 3);
            this.groupBox1.Controls.Add(this.btnPesquisar);
            this.groupBox1.Controls.Add(this.lblIdPedido);
            this.groupBox1.Controls.Add(this.txtTipoPedido);
            this.groupBox1.Controls.Add(this.lblCliente);
            this.groupBox1.Controls.Add(this.lblTipoPedido);
            this.groupBox1.Controls.Add(this.txtNomeCliente);
            this.groupBox1.Controls.Add(this.btnNotasFiscais);
            this.groupBox1.Controls.Add(this.lblVendedor);
            this.groupBox1.Controls.Add(this.txtCodigoVendedor);
            this.groupBox1.Controls.Add(this.lblNumeroPedido);
            this.groupBox1.Controls.Add(this.txtNomeVendedor);
            this.groupBox1.Controls.Add(this.txtNumeroPedido);
            this.groupBox1.Controls.Add(this.txtCodigoCliente);
            this.groupBox1.Controls.Add(this.txtIdPedido);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1011, 107);
            this.groupBox1.TabIndex = 91;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dados do pedido";
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPesquisar.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisar.Image")));
            this.btnPesquisar.Location = new System.Drawing.Point(914, 15);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(87, 83);
            this.btnPesquisar.TabIndex = 93;
            this.btnPesquisar.TabStop = false;
            this.btnPesquisar.UseVisualStyleBackColor = true;
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.Controls.Add(this.tbcFaturamento, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.grpTotais, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnSair, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnProximo, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.btnFaturar, 0, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 92.55898F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.441016F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1017, 631);
            this.tableLayoutPanel2.TabIndex = 92;
            // 
            // TelaFaturamentoPedido
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 631);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Enter2Tab = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1024, 650);
            this.Name = "TelaFaturamentoPedido";
            this.Text = " :: Faturamento de Pedido";
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iRepresentacaoItemPedidoNaTelaFaturamentoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iGrupoItensPedidoNaTelaFaturamentoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItens)).EndInit();
            this.grpItens.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.grpPrecoVenda.ResumeLayout(false);
            this.grpPrecoVenda.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeTipoDescontoPedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeTipoAcrescimoPedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeDescontoPedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeAcrescimoPedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleDesconto.Properties)).EndInit();
            this.grpTotais.ResumeLayout(false);
            this.grpTotais.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txePrecoVendaPedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeQtdeTotalPedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeCaixasTotalPedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePrecoCompraPedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePrecoVendaFaturamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeQtdeTotalFaturamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePrecoCompraFaturamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeCaixasTotalFaturamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGrupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataEmissao.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataEmissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataColeta.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataColeta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridGrupos)).EndInit();
            this.tbcFaturamento.ResumeLayout(false);
            this.tbpItensFaturamento.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tbpTitulosAssociados.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTitulosAssociados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTitulosAssociados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTitulosDisponiveis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTitulosFaturamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFaltas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSobras.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalTitulos.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
