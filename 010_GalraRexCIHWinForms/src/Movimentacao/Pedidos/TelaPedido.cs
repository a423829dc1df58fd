/*
 * Wires the WinForms order screen: its header fields, its items grid with DevExpress in-cell
 * editors, and the drop-down button for invoices. The constructor builds and formats the grid
 * editors, fills the fixed combos and menu, then creates the controller with this form and hooks
 * the toolbar. Item-situation changes and automatic invoice generation are handed to the
 * controller. The grid layout moves through three states: the designer default is captured in
 * memory at load, the user's saved layout is then applied, and on closing the current layout is
 * written back under the same name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GalraRex.Controle.Criadores;
using GalraRex.Controle.Interfaces.CIH.Movimentacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.DominioProblema;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Win.Controles.BarraFerramentas;
using JalteTia.Apresentacao.Win.Controles.BarraFerramentas.Interfaces;
using JalteTia.Apresentacao.Win;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos {
    public partial class TelaPedido : FormBaseWin, ITelaPedido, JalteTia.Apresentacao.Interfaces.IControlavelPorBarraFerramentas {
        private const string MensagemQtde = "Enter ou dois cliques p/ editar";
        /// <summary>
        /// Name under which the items-grid layout is saved on closing and read back at load, so
        /// both calls must use this same value.
        /// </summary>
        private const string NomeArquivoLayoutGridItens = "layout_grid_itens_tela_pedido";
        private readonly IControladorTelaPedido _controlador;
        /// <summary>
        /// Holds the designer's grid layout, captured at load before any saved user layout is
        /// applied; the reset button reads it back for as long as the form lives.
        /// </summary>
        private readonly Stream _streamLayoutPadraoGridItens;
        private IBarraFerramentas _barraFerramentas;
        private bool _habilitarMudancaResponsavel;
        private DXMenuItem _itemMenuGerarNotasFiscais;
        private DXPopupMenu _menuNotasFiscais;
        private ESituacaoPedido _situacaoAnterior;
        private ETipoPedido _tipoAnterior;
        /// <summary>
        /// Grid cell editors; one instance can serve several columns, such as the net value text
        /// edits, which are also used for the total columns.
        /// </summary>
        private RepositoryItemComboBox _cboCaixaItem;
        private RepositoryItemComboBox _cboCorItem;
        private RepositoryItemComboBox _cboSituacaoItem;
        private RepositoryItemComboBox _cboTipoAcrescimoCompraItem;
        private RepositoryItemComboBox _cboTipoAcrescimoVendaItem;
        private RepositoryItemComboBox _cboTipoDescontoCompraItem;
        private RepositoryItemComboBox _cboTipoDescontoVendaItem;
        private RepositoryItemCheckEdit _chkItem;
        private RepositoryItemCalcEdit _cleAcrescimoCompra;
        private RepositoryItemCalcEdit _cleAcrescimoVenda;
        private RepositoryItemCalcEdit _cleDescontoCompra;
        private RepositoryItemCalcEdit _cleDescontoVenda;
        private RepositoryItemCalcEdit _clePrecoCompra;
        private RepositoryItemCalcEdit _clePrecoVenda;
        private RepositoryItemDateEdit _dteColetaItem;
        private RepositoryItemDateEdit _dtePrevisaoEntregaItem;
        private RepositoryItemGridLookUpEdit _lkpReferenciaItem;
        private RepositoryItemMemoExEdit _memItem;
        private RepositoryItemTextEdit _txeValorCompra;
        private RepositoryItemTextEdit _txeValorVenda;



        /// <summary>
        /// InitializeComponent must run first because the setup steps use designer controls and the
        /// grid's columns, and the controller is created only after every editor and combo is
        /// ready.
        /// </summary>
        public TelaPedido() {
            InitializeComponent();
            InicializarComponentes();
            _controlador = CriadorControladorTela.Crie(this);
            _streamLayoutPadraoGridItens = new MemoryStream();
            _barraFerramentas = barra;
            _barraFerramentas.Tela = this;
            // With DateTime.MinValue as NullDate, unset header dates show as empty instead of as
            // the minimum date.
            dteDataCadastro.Properties.NullDate = DateTime.MinValue;
            dteDataColeta.Properties.NullDate = DateTime.MinValue;
            dteDataPedido.Properties.NullDate = DateTime.MinValue;
            dteDataSaida.Properties.NullDate = DateTime.MinValue;
            dteDataUltimaMudancaSituacao.Properties.NullDate = DateTime.MinValue;
            dtePrevisaoEntrega.Properties.NullDate = DateTime.MinValue;
            
            HabiliteEventosDescontoAcrescimoPedido(true);
            // Subscribed only after _controlador is assigned, because the handler calls straight
            // into it; earlier subscription could reach a null controller during setup.
            _cboSituacaoItem.EditValueChanged += cboSituacaoItem_EditValueChanged;
        }

        /// <summary>
        /// The menu has a single item, attached as the button's drop-down, so the arrow opens the
        /// menu while a click on the button body goes to dropDownButtonNotasFiscais_Click.
        /// </summary>
        private void InicializarMenuNotasFiscais() {
            _menuNotasFiscais = new DXPopupMenu();
            _itemMenuGerarNotasFiscais = new DXMenuItem("Gerar Automaticamente");
            _menuNotasFiscais.Items.Add(_itemMenuGerarNotasFiscais);
            dropDownButtonNotasFiscais.DropDownControl = _menuNotasFiscais;
            _itemMenuGerarNotasFiscais.Click += _itemMenuGerarNotasFiscais_Click;
        }

        /// <summary>
        /// Shows a wait cursor while the controller generates the invoices and sets the default
        /// cursor back once the call returns.
        /// </summary>
        private void _itemMenuGerarNotasFiscais_Click(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;
            _controlador.GerarNotasFiscaisAutomaticamente();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Creates a new invoice register on each click and opens it as a sub-screen of this one.
        /// </summary>
        private void dropDownButtonNotasFiscais_Click(object sender, EventArgs e) {
            ICadastroNotaFiscal cadastroNotaFiscal = new CadastroNotaFiscal();
            cadastroNotaFiscal.MostrarComoSubTela();
        }

        /// <summary>
        /// Any change to the situation editor in an item row is forwarded to the controller, which
        /// holds the reaction logic.
        /// </summary>
        private void cboSituacaoItem_EditValueChanged(object sender, EventArgs e) {
            _controlador.MudancaSituacaoItemPedido();
        }

        /// <summary>
        /// Order matters here: the designer layout is copied into the stream before the stored user
        /// layout replaces it, so the stream keeps the default that the reset button needs. The
        /// toolbar link set in the constructor is assigned again.
        /// </summary>
        private void TelaPedido_Load(object sender, EventArgs e) {
            _barraFerramentas = barra;
            _barraFerramentas.Tela = this;
            UtilitarioDeLayoutDevExpress.SalveLayoutEmStream(gridViewItens, _streamLayoutPadraoGridItens);
            UtilitarioDeLayoutDevExpress.RecupereLayout(gridViewItens, NomeArquivoLayoutGridItens);
        }

        /// <summary>
        /// Reads the stream captured at load, bringing back the designer's column arrangement and
        /// dropping the user's changes until they are saved again on closing.
        /// </summary>
        private void btnLayoutPadraoGridItens_Click(object sender, EventArgs e) {
            UtilitarioDeLayoutDevExpress.RestaurarLayoutDeStream(gridViewItens, _streamLayoutPadraoGridItens);
        }

        /// <summary>
        /// Saves the layout as it is at closing, so the next load of the screen restores it.
        /// </summary>
        private void TelaPedido_FormClosing(object sender, FormClosingEventArgs e) {
            UtilitarioDeLayoutDevExpress.SalveLayout(gridViewItens, NomeArquivoLayoutGridItens);
        }

        /// <summary>
        /// The grid editors are set up before the header combos; the invoice menu comes last
        /// because it needs only the designer button.
        /// </summary>
        private void InicializarComponentes() {
            InicializarEditoresGridItens();
            PreencheComboTipoDesconto(cboTipoDesconto);
            PreencheComboTipoDesconto(cboTipoAcrescimo);
            PreencheComboSituacaoPedido();
            PreencheComboTipoPedido();
            InicializarMenuNotasFiscais();
        }

        /// <summary>
        /// Used for both the discount and the surcharge combos, which share the ETipoDesconto
        /// values; each starts on ValorAbsoluto.
        /// </summary>
        private void PreencheComboTipoDesconto(ComboBox comboBox) {
            comboBox.Items.Add(ETipoDesconto.Percentual);
            comboBox.Items.Add(ETipoDesconto.ValorAbsoluto);
            comboBox.SelectedItem = ETipoDesconto.ValorAbsoluto;
        }

        /// <summary>
        /// Clearing first means a repeat call cannot add duplicates. The default is set through the
        /// SituacaoPedido property, not on the combo directly.
        /// </summary>
        private void PreencheComboSituacaoPedido() {
            cboSituacao.Items.Clear();
            cboSituacao.Items.Add(ESituacaoPedido.EmAberto);
            cboSituacao.Items.Add(ESituacaoPedido.Despachado);
            cboSituacao.Items.Add(ESituacaoPedido.Entregue);
            cboSituacao.Items.Add(ESituacaoPedido.Devolvido);
            cboSituacao.Items.Add(ESituacaoPedido.Cancelado);
            cboSituacao.Items.Add(ESituacaoPedido.ParcialmenteFaturado);
            cboSituacao.Items.Add(ESituacaoPedido.Faturado);
            SituacaoPedido = ESituacaoPedido.EmAberto;
        }

        /// <summary>
        /// Lists the four order types and preselects Compra, so a new order starts as a purchase.
        /// </summary>
        private void PreencheComboTipoPedido() {
            cboTipoPedido.Items.Clear();
            cboTipoPedido.Items.Add(ETipoPedido.Compra);
            cboTipoPedido.Items.Add(ETipoPedido.Venda);
            cboTipoPedido.Items.Add(ETipoPedido.Entrada);
            cboTipoPedido.Items.Add(ETipoPedido.Saida);
            cboTipoPedido.SelectedItem = ETipoPedido.Compra;
        }

        /// <summary>
        /// The editors are instantiated first because each later step uses those fields. Columns
        /// are bound before the combos are filled, but filling the shared repository items also
        /// updates every column that uses them.
        /// </summary>
        private void InicializarEditoresGridItens() {
            InstanciarEditoresGridItens();
            InicializarEditorReferencia();
            FormatarCalcEditsValorMonetario();
            FormatarCalcEditsValorNumerico();
            FormatarTextEditsValorMonetario();
            ImpedirEdicaoComboBoxesGridItens();
            PrepararEditoresDataGridItens();
            AssociarColunasDaGridItensAEditores();
            PreencheComboSituacao(_cboSituacaoItem);
            PreencherCombosTipoDescontoGridItens();
        }

        /// <summary>
        /// Gives the four type combos (discount and surcharge, for purchase and sale) the same list
        /// of discount types.
        /// </summary>
        private void PreencherCombosTipoDescontoGridItens() {
            IList<RepositoryItemComboBox> repository = new List<RepositoryItemComboBox> {_cboTipoDescontoCompraItem, _cboTipoDescontoVendaItem, _cboTipoAcrescimoCompraItem, _cboTipoAcrescimoVendaItem};
            PreencheCombosTipoDesconto(repository);
        }

        /// <summary>
        /// The editors are added to the grid's repository before columns point at them. Columns are
        /// found by the Name of their designer column objects.
        /// </summary>
        private void AssociarColunasDaGridItensAEditores() {
            gridItens.RepositoryItems.AddRange(
                     new RepositoryItem[] {
                      _txeValorVenda,
                      _txeValorCompra,
                      _lkpReferenciaItem,
                      _cboCorItem,
                      _cboSituacaoItem,
                      _cboCaixaItem,
                      _clePrecoVenda,
                      _clePrecoCompra,
                      _cleDescontoVenda,
                      _cleDescontoCompra,
                      _cboTipoDescontoVendaItem,
                      _cboTipoDescontoCompraItem,
                      _dtePrevisaoEntregaItem,
                      _dteColetaItem,
                      _chkItem,
                      _memItem,
                      _cleAcrescimoVenda,
                      _cleAcrescimoCompra,
                      _cboTipoAcrescimoVendaItem,
                      _cboTipoAcrescimoCompraItem});
            gridViewItens.Columns.ColumnByName(colCorGrid.Name).ColumnEdit = _cboCorItem;
            gridViewItens.Columns.ColumnByName(colSituacaoGrid.Name).ColumnEdit = _cboSituacaoItem;
            gridViewItens.Columns.ColumnByName(colCaixaGrid.Name).ColumnEdit = _cboCaixaItem;
            gridViewItens.Columns.ColumnByName(colPrecoUnitarioVendaGrid.Name).ColumnEdit = _clePrecoVenda;
            gridViewItens.Columns.ColumnByName(colPrecoUnitarioCompraGrid.Name).ColumnEdit = _clePrecoCompra;
            gridViewItens.Columns.ColumnByName(colDescontoPrecoUnitarioVendaGrid.Name).ColumnEdit = _cleDescontoVenda;
            gridViewItens.Columns.ColumnByName(colDescontoPrecoUnitarioCompraGrid.Name).ColumnEdit = _cleDescontoCompra;
            gridViewItens.Columns.ColumnByName(colTipoDescontoPrecoUnitarioVendaGrid.Name).ColumnEdit = _cboTipoDescontoVendaItem;
            gridViewItens.Columns.ColumnByName(colTipoDescontoPrecoUnitarioCompraGrid.Name).ColumnEdit = _cboTipoDescontoCompraItem;
            // _txeValorVenda also serves the total sale value column, so changing its mask changes
            // both columns.
            gridViewItens.Columns.ColumnByName(colPrecoUnitarioVendaLiquidoGrid.Name).ColumnEdit = _txeValorVenda;
            gridViewItens.Columns.ColumnByName(colAcrescimoPrecoUnitarioVendaGrid.Name).ColumnEdit = _cleAcrescimoVenda;
            gridViewItens.Columns.ColumnByName(colAcrescimoPrecoUnitarioCompraGrid.Name).ColumnEdit = _cleAcrescimoCompra;
            gridViewItens.Columns.ColumnByName(colTipoAcrescimoPrecoUnitarioVendaGrid.Name).ColumnEdit = _cboTipoAcrescimoVendaItem;
            gridViewItens.Columns.ColumnByName(colTipoAcrescimoPrecoUnitarioCompraGrid.Name).ColumnEdit = _cboTipoAcrescimoCompraItem;
            // _txeValorCompra is shared in the same way with the total purchase value column.
            gridViewItens.Columns.ColumnByName(colPrecoUnitarioCompraLiquidoGrid.Name).ColumnEdit = _txeValorCompra;
            gridViewItens.Columns.ColumnByName(colDataPrevisaoEntregaGrid.Name).ColumnEdit = _dtePrevisaoEntregaItem;
            gridViewItens.Columns.ColumnByName(colDataColetaGrid.Name).ColumnEdit = _dteColetaItem;
            gridViewItens.Columns.ColumnByName(colImpressoGrid.Name).ColumnEdit = _chkItem;
            gridViewItens.Columns.ColumnByName(colObservacoesGrid.Name).ColumnEdit = _memItem;
            gridViewItens.Columns.ColumnByName(colValorVendaTotalGrid.Name).ColumnEdit = _txeValorVenda;
            gridViewItens.Columns.ColumnByName(colValorCompraTotalGrid.Name).ColumnEdit = _txeValorCompra;
            gridViewItens.Columns.ColumnByName(colReferenciaProdutoGrid.Name).ColumnEdit = _lkpReferenciaItem;
        }

        /// <summary>
        /// Uses the same empty-date convention as the header date edits, so DateTime.MinValue in an
        /// item shows as a blank cell.
        /// </summary>
        private void PrepararEditoresDataGridItens() {
            _dtePrevisaoEntregaItem.NullDate = DateTime.MinValue;
            _dteColetaItem.NullDate = DateTime.MinValue;
        }

        /// <summary>
        /// Sends seven item combos to ImpedirEdicaoComboBox: colour, box, situation, and the four
        /// discount and surcharge type combos.
        /// </summary>
        private void ImpedirEdicaoComboBoxesGridItens() {
            IList<RepositoryItemComboBox> someRepositories = new List<RepositoryItemComboBox> {_cboCorItem, _cboCaixaItem, _cboTipoDescontoCompraItem,
                     _cboTipoDescontoVendaItem, _cboTipoAcrescimoCompraItem, _cboTipoAcrescimoVendaItem, _cboSituacaoItem};
            ImpedirEdicaoComboBox(someRepositories);
        }

        /// <summary>
        /// The net and total value text edits get the monetary mask.
        /// </summary>
        private void FormatarTextEditsValorMonetario() {
            IList<RepositoryItemTextEdit> someRepositories = new List<RepositoryItemTextEdit> {_txeValorVenda, _txeValorCompra};
            AdicionarMascaraParaValoresMonetarios(someRepositories);
        }

        /// <summary>
        /// Discount and surcharge amounts get a numeric, not a monetary, mask, since their type
        /// combo can make them a percentage as well as an absolute value.
        /// </summary>
        private void FormatarCalcEditsValorNumerico() {
            IList<RepositoryItemCalcEdit> someRepositories = new List<RepositoryItemCalcEdit> {_cleDescontoVenda, _cleDescontoCompra, _cleAcrescimoVenda, _cleAcrescimoCompra};
            AdicionarMascaraParaValoresNumericos(someRepositories);
        }

        /// <summary>
        /// Unit price calc edits share the monetary mask used for the value text edits.
        /// </summary>
        private void FormatarCalcEditsValorMonetario() {
            IList<RepositoryItemCalcEdit> someRepositories = new List<RepositoryItemCalcEdit> {_clePrecoVenda, _clePrecoCompra};
            AdicionarMascaraParaValoresMonetarios(someRepositories);
        }
    }
}
