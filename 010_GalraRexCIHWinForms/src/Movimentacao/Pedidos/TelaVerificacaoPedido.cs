/*
 * A modal dialog that lists an order's warnings and the items that need checking, shows its
 * purchase and sale totals, and lets the user edit an order-level discount and surcharge. The
 * constructor builds the controls, fills every discount-type combo with the two ETipoDesconto
 * values, and only then creates the controller, passing it this form and the order. From then on
 * the controller drives the form through the setters and public methods, and reads back Descontos
 * and Acrescimos. The buttons and the discount/surcharge editors forward user actions to the
 * controller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalraRex.Controle.Interfaces.CIH.Autenticacao;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.Controle.Criadores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.Metadados.Financeiro;
using GalraRex.CIH_WinForms.Autenticacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using DevExpress.XtraEditors.Repository;
using FormBaseWin = JalteTia.Apresentacao.Win.FormBaseWin;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos
{
    public class TelaVerificacaoPedido : FormBaseWin, ITelaVerificacaoPedido
    {

        #region Membros de Dados

        /// <summary>
        /// Assigned once, as the last step of the constructor; every event handler and public query
        /// below forwards to it.
        /// </summary>
        private readonly IControladorTelaVerificacaoPedido _controlador;

        private System.Windows.Forms.Label lblExplicacao;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnPermissao;
        private DevExpress.XtraGrid.GridControl gridAvisos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private System.Windows.Forms.GroupBox grpTotais;
        private DevExpress.XtraEditors.TextEdit txeDiferenca;
        private DevExpress.XtraEditors.TextEdit txeVendaTotal;
        private DevExpress.XtraEditors.TextEdit txeVenda;
        private DevExpress.XtraEditors.TextEdit txeCompra;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.CalcEdit cleDesconto;
        private System.Windows.Forms.ComboBox cboTipoDesconto;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.CalcEdit cleAcrescimo;
        private System.Windows.Forms.ComboBox cboTipoAcrescimo;
        private System.Windows.Forms.Label lblDiferenca;
        private System.Windows.Forms.Label lblVendaTotal;
        private System.Windows.Forms.Label lblVenda;
        private System.Windows.Forms.Label lblCompra;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.BindingSource iRepresentacaoAvisoBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colIcone;
        private DevExpress.XtraGrid.Columns.GridColumn colDescricao;
        private DevExpress.XtraGrid.GridControl gridItens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource iRepresentacaoItemPedidoNaTelaVerificacaoBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colReferencia;
        private DevExpress.XtraGrid.Columns.GridColumn colDescricaoItem;
        private DevExpress.XtraGrid.Columns.GridColumn colCor;
        private DevExpress.XtraGrid.Columns.GridColumn colDescontoVenda;
        private DevExpress.XtraGrid.Columns.GridColumn colAcrescimoVenda;
        private DevExpress.XtraGrid.Columns.GridColumn colDescontoCompra;
        private DevExpress.XtraGrid.Columns.GridColumn colAcrescimoCompra;
        private DevExpress.XtraGrid.Columns.GridColumn colPrecoUnitarioVenda;
        private DevExpress.XtraGrid.Columns.GridColumn colPrecoUnitarioCompra;
        private DevExpress.XtraGrid.Columns.GridColumn colPrecoUnitarioVendaLiquido;
        private DevExpress.XtraGrid.Columns.GridColumn colPrecoUnitarioCompraLiquido;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colIconeItem;
        private DevExpress.XtraGrid.Columns.GridColumn colAvisoItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkAlerta;
        private DevExpress.XtraGrid.Columns.GridColumn colCusto;
        private DevExpress.XtraGrid.Columns.GridColumn colTipoDescontoVenda;
        private DevExpress.XtraGrid.Columns.GridColumn colTipoAcrescimoVenda;
        private DevExpress.XtraGrid.Columns.GridColumn colTipoDescontoCompra;
        private DevExpress.XtraGrid.Columns.GridColumn colTipoAcrescimoCompra;
        private DevExpress.XtraGrid.Columns.GridColumn colIconeCabecalhoItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cboTipoDescontoCompra;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cboTipoDescontoVenda;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit cleDescontoVenda;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit cleDescontoCompra;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cboTipoAcrescimoCompra;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cboTipoAcrescimoVenda;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit cleAcrescimoVenda;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit cleAcrescimoCompra;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit clePrecoVenda;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit clePrecoCompra;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txePrecoVendaLiquido;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txePrecoCompraLiquido;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txeCustoProduto;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Construtores

        /// <summary>
        /// The combos are filled before the controller is created, so they already hold both
        /// ETipoDesconto values when the controller first gets this form.
        /// </summary>
        public TelaVerificacaoPedido(IPedido pedido)
        {
            InitializeComponent();
            PreencherCombosTipoDescontoPedido();
            PreencherCombosTipoDescontoGridItens();
            _controlador = CriadorControladorTela.CrieControladorTelaVerificacao(this, pedido);
        }

        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// The grid's in-cell combo editors are DevExpress repository items, not WinForms controls,
        /// so they need their own PreencheCombosTipoDesconto overload.
        /// </summary>
        private void PreencherCombosTipoDescontoGridItens()
        {
            IList<RepositoryItemComboBox> comboBoxes = new List<RepositoryItemComboBox>()
            {
                cboTipoDescontoCompra,
                cboTipoDescontoVenda,
                cboTipoAcrescimoCompra,
                cboTipoAcrescimoVenda
            };
            // Each call appends items, so calling this twice would list both values twice in every
            // combo.
            PreencheCombosTipoDesconto(comboBoxes);
        }

        /// <summary>
        /// Fills the two order-level WinForms combos in the totals area.
        /// </summary>
        private void PreencherCombosTipoDescontoPedido()
        {
            IList<System.Windows.Forms.ComboBox> comboBoxes = new List<System.Windows.Forms.ComboBox>()
            {
                cboTipoDesconto, 
                cboTipoAcrescimo
            };
            PreencheCombosTipoDesconto(comboBoxes);
        }

        /// <summary>
        /// Adds Percentual first and ValorAbsoluto second to each combo, so index 0 is Percentual.
        /// </summary>
        private void PreencheCombosTipoDesconto(IList<RepositoryItemComboBox> comboBoxes)
        {
            foreach (var comboBox in comboBoxes)
            {
                comboBox.Items.Add(ETipoDesconto.Percentual);
                comboBox.Items.Add(ETipoDesconto.ValorAbsoluto);
            }
        }

        private void PreencheCombosTipoDesconto(IList<System.Windows.Forms.ComboBox> comboBoxes)
        {
            foreach (var comboBox in comboBoxes)
            {
                comboBox.Items.Add(ETipoDesconto.Percentual);
                comboBox.Items.Add(ETipoDesconto.ValorAbsoluto);
            }
        }

        /// <summary>
        /// These four handlers are not wired by the designer; HabiliteDescontoAcrescimoPedido
        /// attaches them, and any edit to value or type asks the controller to recompute.
        /// </summary>
        private void cleAcrescimo_TextChanged(object sender, EventArgs e)
        {
            _controlador.ProcessarMudancaDescontoAcrescimo();
        }

        private void cboTipoAcrescimo_SelectedValueChanged(object sender, EventArgs e)
        {
            _controlador.ProcessarMudancaDescontoAcrescimo();
        }

        private void cleDesconto_TextChanged(object sender, EventArgs e)
        {
            _controlador.ProcessarMudancaDescontoAcrescimo();
        }

        private void cboTipoDesconto_SelectedValueChanged(object sender, EventArgs e)
        {
            _controlador.ProcessarMudancaDescontoAcrescimo();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            _controlador.CancelarVerificacao();
        }

        /// <summary>
        /// Builds a password screen for the SalvarPedidoInconsistente permission in the context of
        /// the order screen, and leaves it to the controller to show it and decide whether to save.
        /// </summary>
        private void btnPermissao_Click(object sender, EventArgs e)
        {
            ITelaSenha telaPermissao = new TelaSenhaNova(ETipoPermissao.SalvarPedidoInconsistente, ETelaSistema.TelaPedido.Descricao);
            _controlador.ObterPermissaoParaSalvar(telaPermissao);
        }

        /// <summary>
        /// Exposes the controller's parameterless overload through the form's interface and returns
        /// its result unchanged.
        /// </summary>
        public bool ObterPermissaoParaSalvar()
        {
            return _controlador.ObterPermissaoParaSalvar();
        }
        #endregion

        #region Propriedades WinForms

        /// <summary>
        /// Write-only: assigning a list replaces the binding source's data, and the warnings grid
        /// rebinds to it.
        /// </summary>
        public IList<IRepresentacaoAviso> AvisosPedido
        {
            set { iRepresentacaoAvisoBindingSource.DataSource = value; }
        }

        /// <summary>
        /// Each item's Avisos relation feeds the detail level of gridItens, so an item's warnings
        /// expand under its row.
        /// </summary>
        public IList<IRepresentacaoItemPedidoNaTelaVerificacao> ItensComAviso
        {
            set { iRepresentacaoItemPedidoNaTelaVerificacaoBindingSource.DataSource = value; }
        }

        public decimal TotalCompra
        {
            // The unboxing cast throws if EditValue is null or holds anything but a boxed decimal,
            // so read this only after a decimal has been set.
            get { return (decimal) txeCompra.EditValue; }
            set { txeCompra.EditValue = value; }
        }

        public decimal TotalVenda
        {
            get { return (decimal) txeVenda.EditValue; }
            set { txeVenda.EditValue = value; }
        }

        /// <summary>
        /// Write-only. A negative value turns the text dark red, and zero or more uses the normal
        /// window text colour: -12.5 shows red, 0 does not.
        /// </summary>
        public decimal Diferenca
        {
            set
            {
                txeDiferenca.ForeColor = value < 0 ? Color.DarkRed : SystemColors.WindowText;
                // ToString formats with the current culture before the mask shows the text.
                txeDiferenca.Text = value.ToString();
            }
        }

        /// <summary>
        /// Each get builds a new object from the editors, so changing the returned object does not
        /// change the screen.
        /// </summary>
        public IDescontoAcrescimo Acrescimos
        {
            get 
            {
                IDescontoAcrescimo retorno = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
                retorno.Valor = cleAcrescimo.Value;
                // Casting SelectedItem throws when nothing is selected, because a null cannot be
                // unboxed to the enum.
                retorno.Tipo = (ETipoDesconto) cboTipoAcrescimo.SelectedItem;
                return retorno;
            }
            set
            {
                // The setter reads value.Valor at once, so value must not be null.
                cleAcrescimo.Value = value.Valor;
                cboTipoAcrescimo.SelectedItem = value.Tipo;
            }
        }

        public IDescontoAcrescimo Descontos
        {
            get 
            {
                IDescontoAcrescimo retorno = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
                retorno.Valor = cleDesconto.Value;
                retorno.Tipo = (ETipoDesconto)cboTipoDesconto.SelectedItem;
                return retorno;
            }
            set
            {
                // Same shape as Acrescimos, but bound to the discount editors.
                cleDesconto.Value = value.Valor;
                cboTipoDesconto.SelectedItem = value.Tipo;
            }
        }

        /// <summary>
        /// Same EditValue unboxing rule as TotalCompra, against the "Venda Total" box.
        /// </summary>
        public decimal TotalVendaLiquido
        {
            get { return (decimal) txeVendaTotal.EditValue; }
            set { txeVendaTotal.EditValue = value; }
        }

        #endregion

        #region Métodos Públicos

        public void MostrarComoSubTela()
        {
            // Blocks the caller until the form closes, for example through Fechar or the window's
            // close button.
            ShowDialog();
        }

        public void HabiliteDescontoAcrescimoPedido(bool habilitar)
        {
            // Does more than toggle Enabled: it also attaches or detaches the change handlers, so
            // disabled editors never reach the controller.
            if (habilitar)
                HabiliteDescontoAcrescimoPedido();
            else
                DesabiliteDescontoAcrescimoPedido();
        }

        public void Fechar()
        {
            Close();
        }

        public void AtualizarGridItens()
        {
            // Makes the grid re-read the bound items after their values change in place, since the
            // list object itself is not replaced.
            gridItens.RefreshDataSource();
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// The += calls are not guarded, so two enables in a row subscribe twice and each edit
        /// calls the controller twice.
        /// </summary>
        private void HabiliteDescontoAcrescimoPedido()
        {
            cleDesconto.TextChanged += cleDesconto_TextChanged;
            cleDesconto.Enabled = true;

            cboTipoDesconto.SelectedValueChanged += cboTipoDesconto_SelectedValueChanged;
            cboTipoDesconto.Enabled = true;

            cleAcrescimo.TextChanged += cleAcrescimo_TextChanged;
            cleAcrescimo.Enabled = true;

            cboTipoAcrescimo.SelectedValueChanged += cboTipoAcrescimo_SelectedValueChanged;
            cboTipoAcrescimo.Enabled = true;
        }

        /// <summary>
        /// Each -= removes one subscription; removing a handler that is not attached does nothing,
        /// so disabling first is harmless.
        /// </summary>
        private void DesabiliteDescontoAcrescimoPedido()
        {
            cleDesconto.TextChanged -= cleDesconto_TextChanged;
            cleDesconto.Enabled = false;

            cboTipoDesconto.SelectedValueChanged -= cboTipoDesconto_SelectedValueChanged;
            cboTipoDesconto.Enabled = false;

            cleAcrescimo.TextChanged -= cleAcrescimo_TextChanged;
            cleAcrescimo.Enabled = false;

            cboTipoAcrescimo.SelectedValueChanged -= cboTipoAcrescimo_SelectedValueChanged;
            cboTipoAcrescimo.Enabled = false;
        }


        #endregion


        #region Dispose
        /// <summary>
        /// components owns the two binding sources created with it, so disposing it releases them
        /// along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer Generated Code

        /// <summary>
        /// The items grid shows gridView1 as its main view, with 17 columns, and gridView2 as the
        /// detail level reached through the "Avisos" relation. Each column's FieldName must match a
        /// property name of the bound interface; a column whose name matches nothing shows no data.
        /// The check editors with user-defined pictures draw the boolean Alerta as an icon instead
        /// of a checkbox.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelaVerificacaoPedido));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIconeItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkAlerta = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colAvisoItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridItens = new DevExpress.XtraGrid.GridControl();
            this.iRepresentacaoItemPedidoNaTelaVerificacaoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIconeCabecalhoItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReferencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescricaoItem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrecoUnitarioVenda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clePrecoVenda = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colPrecoUnitarioCompra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clePrecoCompra = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colDescontoVenda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cleDescontoVenda = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colTipoDescontoVenda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cboTipoDescontoVenda = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colAcrescimoVenda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cleAcrescimoVenda = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colTipoAcrescimoVenda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cboTipoAcrescimoVenda = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colDescontoCompra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cleDescontoCompra = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colTipoDescontoCompra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cboTipoDescontoCompra = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colAcrescimoCompra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cleAcrescimoCompra = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.colTipoAcrescimoCompra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cboTipoAcrescimoCompra = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colPrecoUnitarioVendaLiquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txePrecoVendaLiquido = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colPrecoUnitarioCompraLiquido = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txePrecoCompraLiquido = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colCusto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txeCustoProduto = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.lblExplicacao = new System.Windows.Forms.Label();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnPermissao = new System.Windows.Forms.Button();
            this.gridAvisos = new DevExpress.XtraGrid.GridControl();
            this.iRepresentacaoAvisoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIcone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colDescricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grpTotais = new System.Windows.Forms.GroupBox();
            this.txeDiferenca = new DevExpress.XtraEditors.TextEdit();
            this.txeVenda = new DevExpress.XtraEditors.TextEdit();
            this.txeVendaTotal = new DevExpress.XtraEditors.TextEdit();
            this.lblCompra = new System.Windows.Forms.Label();
            this.lblVenda = new System.Windows.Forms.Label();
            this.txeCompra = new DevExpress.XtraEditors.TextEdit();
            this.lblVendaTotal = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cleDesconto = new DevExpress.XtraEditors.CalcEdit();
            this.cboTipoDesconto = new System.Windows.Forms.ComboBox();
            this.lblDiferenca = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cleAcrescimo = new DevExpress.XtraEditors.CalcEdit();
            this.cboTipoAcrescimo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlerta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iRepresentacaoItemPedidoNaTelaVerificacaoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clePrecoVenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clePrecoCompra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleDescontoVenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoDescontoVenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleAcrescimoVenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoAcrescimoVenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleDescontoCompra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoDescontoCompra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleAcrescimoCompra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoAcrescimoCompra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePrecoVendaLiquido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePrecoCompraLiquido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeCustoProduto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvisos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iRepresentacaoAvisoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.grpTotais.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeDiferenca.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeVenda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeVendaTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeCompra.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cleDesconto.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cleAcrescimo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIconeItem,
            this.colAvisoItem});
            this.gridView2.GridControl = this.gridItens;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowGroup = false;
            this.gridView2.OptionsView.ShowColumnHeaders = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowVertLines = false;
            // 
            // colIconeItem
            // 
            this.colIconeItem.ColumnEdit = this.chkAlerta;
            this.colIconeItem.FieldName = "Alerta";
            this.colIconeItem.Name = "colIconeItem";
            this.colIconeItem.OptionsColumn.AllowEdit = false;
            this.colIconeItem.OptionsColumn.AllowSize = false;
            this.colIconeItem.OptionsColumn.FixedWidth = true;
            this.colIconeItem.OptionsColumn.ShowCaption = false;
            this.colIconeItem.Visible = true;
            this.colIconeItem.VisibleIndex = 0;
            this.colIconeItem.Width = 44;
            // 
            // chkAlerta
            // 
            this.chkAlerta.AutoHeight = false;
            this.chkAlerta.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.chkAlerta.Name = "chkAlerta";
            this.chkAlerta.PictureChecked = ((System.Drawing.Image)(resources.GetObject("chkAlerta.PictureChecked")));
            this.chkAlerta.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("chkAlerta.PictureUnchecked")));
            // 
            // colAvisoItem
            // 
            this.colAvisoItem.Caption = "Aviso";
            this.colAvisoItem.FieldName = "Descricao";
            this.colAvisoItem.Name = "colAvisoItem";
            this.colAvisoItem.Visible = true;
            this.colAvisoItem.VisibleIndex = 1;
            // 
            // gridItens
            // 
            this.gridItens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridItens.DataSource = this.iRepresentacaoItemPedidoNaTelaVerificacaoBindingSource;
            gridLevelNode1.LevelTemplate = this.gridView2;
            gridLevelNode1.RelationName = "Avisos";
            this.gridItens.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridItens.Location = new System.Drawing.Point(12, 170);
            this.gridItens.LookAndFeel.SkinName = "Black";
            this.gridItens.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridItens.MainView = this.gridView1;
            this.gridItens.Name = "gridItens";
            this.gridItens.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkAlerta,
            this.cboTipoDescontoCompra,
            this.cboTipoDescontoVenda,
            this.cleDescontoVenda,
            this.cleDescontoCompra,
            this.cboTipoAcrescimoCompra,
            this.cboTipoAcrescimoVenda,
            this.cleAcrescimoVenda,
            this.cleAcrescimoCompra,
            this.clePrecoVenda,
            this.clePrecoCompra,
            this.txePrecoVendaLiquido,
            this.txePrecoCompraLiquido,
            this.txeCustoProduto});
            this.gridItens.Size = new System.Drawing.Size(992, 250);
            this.gridItens.TabIndex = 77;
            this.gridItens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            // 
            // iRepresentacaoItemPedidoNaTelaVerificacaoBindingSource
            // 
            this.iRepresentacaoItemPedidoNaTelaVerificacaoBindingSource.DataSource = typeof(GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.IRepresentacaoItemPedidoNaTelaVerificacao);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIconeCabecalhoItem,
            this.colReferencia,
            this.colDescricaoItem,
            this.colCor,
            this.colPrecoUnitarioVenda,
            this.colPrecoUnitarioCompra,
            this.colDescontoVenda,
            this.colTipoDescontoVenda,
            this.colAcrescimoVenda,
            this.colTipoAcrescimoVenda,
            this.colDescontoCompra,
            this.colTipoDescontoCompra,
            this.colAcrescimoCompra,
            this.colTipoAcrescimoCompra,
            this.colPrecoUnitarioVendaLiquido,
            this.colPrecoUnitarioCompraLiquido,
            this.colCusto});
            this.gridView1.GridControl = this.gridItens;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colIconeCabecalhoItem
            // 
            this.colIconeCabecalhoItem.Caption = "Avisos";
            this.colIconeCabecalhoItem.ColumnEdit = this.chkAlerta;
            this.colIconeCabecalhoItem.FieldName = "Alerta";
            this.colIconeCabecalhoItem.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colIconeCabecalhoItem.Name = "colIconeCabecalhoItem";
            this.colIconeCabecalhoItem.OptionsColumn.AllowEdit = false;
            this.colIconeCabecalhoItem.OptionsColumn.AllowSize = false;
            this.colIconeCabecalhoItem.OptionsColumn.FixedWidth = true;
            this.colIconeCabecalhoItem.ToolTip = "Avisos";
            this.colIconeCabecalhoItem.Visible = true;
            this.colIconeCabecalhoItem.VisibleIndex = 0;
            this.colIconeCabecalhoItem.Width = 44;
            // 
            // colReferencia
            // 
            this.colReferencia.Caption = "Referência";
            this.colReferencia.FieldName = "Referencia";
            this.colReferencia.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colReferencia.Name = "colReferencia";
            this.colReferencia.OptionsColumn.AllowMove = false;
            this.colReferencia.OptionsColumn.ReadOnly = true;
            this.colReferencia.Visible = true;
            this.colReferencia.VisibleIndex = 1;
            this.colReferencia.Width = 70;
            // 
            // colDescricaoItem
            // 
            this.colDescricaoItem.Caption = "Descrição";
            this.colDescricaoItem.FieldName = "Descricao";
            this.colDescricaoItem.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colDescricaoItem.Name = "colDescricaoItem";
            this.colDescricaoItem.OptionsColumn.AllowMove = false;
            this.colDescricaoItem.OptionsColumn.ReadOnly = true;
            this.colDescricaoItem.Visible = true;
            this.colDescricaoItem.VisibleIndex = 2;
            this.colDescricaoItem.Width = 163;
            // 
            // colCor
            // 
            this.colCor.Caption = "Cor";
            this.colCor.FieldName = "Cor";
            this.colCor.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.colCor.Name = "colCor";
            this.colCor.OptionsColumn.AllowMove = false;
            this.colCor.OptionsColumn.ReadOnly = true;
            this.colCor.Visible = true;
            this.colCor.VisibleIndex = 3;
            this.colCor.Width = 85;
            // 
            // colPrecoUnitarioVenda
            // 
            this.colPrecoUnitarioVenda.Caption = "Preço Venda";
            this.colPrecoUnitarioVenda.ColumnEdit = this.clePrecoVenda;
            this.colPrecoUnitarioVenda.FieldName = "PrecoUnitarioVenda";
            this.colPrecoUnitarioVenda.Name = "colPrecoUnitarioVenda";
            this.colPrecoUnitarioVenda.Visible = true;
            this.colPrecoUnitarioVenda.VisibleIndex = 4;
            this.colPrecoUnitarioVenda.Width = 130;
            // 
            // clePrecoVenda
            // 
            this.clePrecoVenda.AutoHeight = false;
            this.clePrecoVenda.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clePrecoVenda.Mask.EditMask = "c";
            this.clePrecoVenda.Mask.UseMaskAsDisplayFormat = true;
            this.clePrecoVenda.Name = "clePrecoVenda";
            // 
            // colPrecoUnitarioCompra
            // 
            this.colPrecoUnitarioCompra.Caption = "Preço Compra";
            this.colPrecoUnitarioCompra.ColumnEdit = this.clePrecoCompra;
            this.colPrecoUnitarioCompra.FieldName = "PrecoUnitarioCompra";
            this.colPrecoUnitarioCompra.Name = "colPrecoUnitarioCompra";
            this.colPrecoUnitarioCompra.Visible = true;
            this.colPrecoUnitarioCompra.VisibleIndex = 5;
            this.colPrecoUnitarioCompra.Width = 130;
            // 
            // clePrecoCompra
            // 
            this.clePrecoCompra.AutoHeight = false;
            this.clePrecoCompra.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clePrecoCompra.Mask.EditMask = "c";
            this.clePrecoCompra.Mask.UseMaskAsDisplayFormat = true;
            this.clePrecoCompra.Name = "clePrecoCompra";
            // 
            // colDescontoVenda
            // 
            this.colDescontoVenda.Caption = "Desconto Venda";
            this.colDescontoVenda.ColumnEdit = this.cleDescontoVenda;
            this.colDescontoVenda.FieldName = "DescontoPrecoUnitarioVenda";
            this.colDescontoVenda.Name = "colDescontoVenda";
            this.colDescontoVenda.Visible = true;
            this.colDescontoVenda.VisibleIndex = 6;
            this.colDescontoVenda.Width = 120;
            // 
            // cleDescontoVenda
            // 
            this.cleDescontoVenda.AutoHeight = false;
            this.cleDescontoVenda.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cleDescontoVenda.Mask.EditMask = "######0.00";
            this.cleDescontoVenda.Mask.UseMaskAsDisplayFormat = true;
            this.cleDescontoVenda.Name = "cleDescontoVenda";
            // 
            // colTipoDescontoVenda
            // 
            this.colTipoDescontoVenda.Caption = "Tipo Desconto Venda";
            this.colTipoDescontoVenda.ColumnEdit = this.cboTipoDescontoVenda;
            this.colTipoDescontoVenda.FieldName = "TipoDescontoPrecoUnitarioVenda";
            this.colTipoDescontoVenda.Name = "colTipoDescontoVenda";
            this.colTipoDescontoVenda.Visible = true;
            this.colTipoDescontoVenda.VisibleIndex = 7;
            this.colTipoDescontoVenda.Width = 120;
            // 
            // cboTipoDescontoVenda
            // 
            this.cboTipoDescontoVenda.AutoHeight = false;
            this.cboTipoDescontoVenda.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTipoDescontoVenda.Name = "cboTipoDescontoVenda";
            this.cboTipoDescontoVenda.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // colAcrescimoVenda
            // 
            this.colAcrescimoVenda.Caption = "Acréscimo Venda";
            this.colAcrescimoVenda.ColumnEdit = this.cleAcrescimoVenda;
            this.colAcrescimoVenda.FieldName = "AcrescimoPrecoUnitarioVenda";
            this.colAcrescimoVenda.Name = "colAcrescimoVenda";
            this.colAcrescimoVenda.Visible = true;
            this.colAcrescimoVenda.VisibleIndex = 8;
            this.colAcrescimoVenda.Width = 120;
            // 
            // cleAcrescimoVenda
            // 
            this.cleAcrescimoVenda.AutoHeight = false;
            this.cleAcrescimoVenda.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cleAcrescimoVenda.Mask.EditMask = "######0.00";
            this.cleAcrescimoVenda.Mask.UseMaskAsDisplayFormat = true;
            this.cleAcrescimoVenda.Name = "cleAcrescimoVenda";
            // 
            // colTipoAcrescimoVenda
            // 
            this.colTipoAcrescimoVenda.Caption = "Tipo Acréscimo Venda";
            this.colTipoAcrescimoVenda.ColumnEdit = this.cboTipoAcrescimoVenda;
            this.colTipoAcrescimoVenda.FieldName = "TipoAcrescimoPrecoUnitarioVenda";
            this.colTipoAcrescimoVenda.Name = "colTipoAcrescimoVenda";
            this.colTipoAcrescimoVenda.Visible = true;
            this.colTipoAcrescimoVenda.VisibleIndex = 9;
            this.colTipoAcrescimoVenda.Width = 120;
            // 
            // cboTipoAcrescimoVenda
            // 
            this.cboTipoAcrescimoVenda.AutoHeight = false;
            this.cboTipoAcrescimoVenda.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTipoAcrescimoVenda.Name = "cboTipoAcrescimoVenda";
            this.cboTipoAcrescimoVenda.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // colDescontoCompra
            // 
            this.colDescontoCompra.Caption = "Desconto Compra";
            this.colDescontoCompra.ColumnEdit = this.cleDescontoCompra;
            this.colDescontoCompra.FieldName = "DescontoPrecoUnitarioCompra";
            this.colDescontoCompra.Name = "colDescontoCompra";
            this.colDescontoCompra.Visible = true;
            this.colDescontoCompra.VisibleIndex = 10;
            this.colDescontoCompra.Width = 120;
            // 
            // cleDescontoCompra
            // 
            this.cleDescontoCompra.AutoHeight = false;
            this.cleDescontoCompra.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cleDescontoCompra.Mask.EditMask = "######0.00";
            this.cleDescontoCompra.Mask.UseMaskAsDisplayFormat = true;
            this.cleDescontoCompra.Name = "cleDescontoCompra";
            // 
            // colTipoDescontoCompra
            // 
            this.colTipoDescontoCompra.Caption = "Tipo Desconto Compra";
            this.colTipoDescontoCompra.ColumnEdit = this.cboTipoDescontoCompra;
            this.colTipoDescontoCompra.FieldName = "TipoDescontoPrecoUnitarioCompra";
            this.colTipoDescontoCompra.Name = "colTipoDescontoCompra";
            this.colTipoDescontoCompra.Visible = true;
            this.colTipoDescontoCompra.VisibleIndex = 11;
            this.colTipoDescontoCompra.Width = 120;
            // 
            // cboTipoDescontoCompra
            // 
            this.cboTipoDescontoCompra.AutoHeight = false;
            this.cboTipoDescontoCompra.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTipoDescontoCompra.Name = "cboTipoDescontoCompra";
            this.cboTipoDescontoCompra.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // colAcrescimoCompra
            // 
            this.colAcrescimoCompra.Caption = "Acréscimo Compra";
            this.colAcrescimoCompra.ColumnEdit = this.cleAcrescimoCompra;
            this.colAcrescimoCompra.FieldName = "AcrescimoPrecoUnitarioCompra";
            this.colAcrescimoCompra.Name = "colAcrescimoCompra";
            this.colAcrescimoCompra.Visible = true;
            this.colAcrescimoCompra.VisibleIndex = 12;
            this.colAcrescimoCompra.Width = 120;
            // 
            // cleAcrescimoCompra
            // 
            this.cleAcrescimoCompra.AutoHeight = false;
            this.cleAcrescimoCompra.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cleAcrescimoCompra.Mask.EditMask = "######0.00";
            this.cleAcrescimoCompra.Mask.UseMaskAsDisplayFormat = true;
            this.cleAcrescimoCompra.Name = "cleAcrescimoCompra";
            // 
            // colTipoAcrescimoCompra
            // 
            this.colTipoAcrescimoCompra.Caption = "Tipo Acréscimo Compra";
            this.colTipoAcrescimoCompra.ColumnEdit = this.cboTipoAcrescimoCompra;
            this.colTipoAcrescimoCompra.FieldName = "TipoAcrescimoPrecoUnitarioCompra";
            this.colTipoAcrescimoCompra.Name = "colTipoAcrescimoCompra";
            this.colTipoAcrescimoCompra.Visible = true;
            this.colTipoAcrescimoCompra.VisibleIndex = 13;
            this.colTipoAcrescimoCompra.Width = 120;
            // 
            // cboTipoAcrescimoCompra
            // 
            this.cboTipoAcrescimoCompra.AutoHeight = false;
            this.cboTipoAcrescimoCompra.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTipoAcrescimoCompra.Name = "cboTipoAcrescimoCompra";
            this.cboTipoAcrescimoCompra.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // colPrecoUnitarioVendaLiquido
            // 
            this.colPrecoUnitarioVendaLiquido.Caption = "Preco Venda Líquido";
            this.colPrecoUnitarioVendaLiquido.ColumnEdit = this.txePrecoVendaLiquido;
            this.colPrecoUnitarioVendaLiquido.FieldName = "PrecoUnitarioVendaLiquido";
            this.colPrecoUnitarioVendaLiquido.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.colPrecoUnitarioVendaLiquido.Name = "colPrecoUnitarioVendaLiquido";
            this.colPrecoUnitarioVendaLiquido.OptionsColumn.AllowMove = false;
            this.colPrecoUnitarioVendaLiquido.OptionsColumn.ReadOnly = true;
            this.colPrecoUnitarioVendaLiquido.Visible = true;
            this.colPrecoUnitarioVendaLiquido.VisibleIndex = 14;
            this.colPrecoUnitarioVendaLiquido.Width = 115;
            // 
            // txePrecoVendaLiquido
            // 
            this.txePrecoVendaLiquido.AutoHeight = false;
            this.txePrecoVendaLiquido.Mask.EditMask = "c";
            this.txePrecoVendaLiquido.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txePrecoVendaLiquido.Mask.UseMaskAsDisplayFormat = true;
            this.txePrecoVendaLiquido.Name = "txePrecoVendaLiquido";
            // 
            // colPrecoUnitarioCompraLiquido
            // 
            this.colPrecoUnitarioCompraLiquido.Caption = "Preco Compra Líquido";
            this.colPrecoUnitarioCompraLiquido.ColumnEdit = this.txePrecoCompraLiquido;
            this.colPrecoUnitarioCompraLiquido.FieldName = "PrecoUnitarioCompraLiquido";
            this.colPrecoUnitarioCompraLiquido.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.colPrecoUnitarioCompraLiquido.Name = "colPrecoUnitarioCompraLiquido";
            this.colPrecoUnitarioCompraLiquido.OptionsColumn.AllowMove = false;
            this.colPrecoUnitarioCompraLiquido.OptionsColumn.ReadOnly = true;
            this.colPrecoUnitarioCompraLiquido.Visible = true;
            this.colPrecoUnitarioCompraLiquido.VisibleIndex = 15;
            this.colPrecoUnitarioCompraLiquido.Width = 115;
            // 
            // txePrecoCompraLiquido
            // 
            this.txePrecoCompraLiquido.AutoHeight = false;
            this.txePrecoCompraLiquido.Mask.EditMask = "c";
            this.txePrecoCompraLiquido.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txePrecoCompraLiquido.Mask.UseMaskAsDisplayFormat = true;
            this.txePrecoCompraLiquido.Name = "txePrecoCompraLiquido";
            // 
            // colCusto
            // 
            this.colCusto.Caption = "Custo Produto";
            this.colCusto.ColumnEdit = this.txeCustoProduto;
            this.colCusto.FieldName = "CustoProduto";
            this.colCusto.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.colCusto.Name = "colCusto";
            this.colCusto.OptionsColumn.AllowMove = false;
            this.colCusto.Visible = true;
            this.colCusto.VisibleIndex = 16;
            this.colCusto.Width = 115;
            // 
            // txeCustoProduto
            // 
            this.txeCustoProduto.AutoHeight = false;
            this.txeCustoProduto.Mask.EditMask = "c";
            this.txeCustoProduto.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeCustoProduto.Mask.UseMaskAsDisplayFormat = true;
            this.txeCustoProduto.Name = "txeCustoProduto";
            // 
            // lblExplicacao
            // 
            this.lblExplicacao.AutoSize = true;
            this.lblExplicacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExplicacao.Location = new System.Drawing.Point(12, 13);
            this.lblExplicacao.Name = "lblExplicacao";
            this.lblExplicacao.Size = new System.Drawing.Size(609, 13);
            this.lblExplicacao.TabIndex = 7;
            this.lblExplicacao.Text = "Há algumas inconsistências neste pedido que necessitam de verificação. É necessá" +
    "rio obter permissão para salvar este pedido.";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(852, 530);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(152, 31);
            this.btnCancelar.TabIndex = 73;
            this.btnCancelar.Text = "Voltar a editar o pedido";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnPermissao
            // 
            this.btnPermissao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPermissao.Image = ((System.Drawing.Image)(resources.GetObject("btnPermissao.Image")));
            this.btnPermissao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPermissao.Location = new System.Drawing.Point(679, 530);
            this.btnPermissao.Name = "btnPermissao";
            this.btnPermissao.Size = new System.Drawing.Size(163, 31);
            this.btnPermissao.TabIndex = 74;
            this.btnPermissao.Text = "Obter permissão e salvar";
            this.btnPermissao.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPermissao.UseVisualStyleBackColor = true;
            this.btnPermissao.Click += new System.EventHandler(this.btnPermissao_Click);
            // 
            // gridAvisos
            // 
            this.gridAvisos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAvisos.DataSource = this.iRepresentacaoAvisoBindingSource;
            this.gridAvisos.Location = new System.Drawing.Point(12, 38);
            this.gridAvisos.LookAndFeel.SkinName = "Black";
            this.gridAvisos.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridAvisos.MainView = this.gridView;
            this.gridAvisos.Name = "gridAvisos";
            this.gridAvisos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridAvisos.Size = new System.Drawing.Size(992, 101);
            this.gridAvisos.TabIndex = 75;
            this.gridAvisos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // iRepresentacaoAvisoBindingSource
            // 
            this.iRepresentacaoAvisoBindingSource.DataSource = typeof(GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.IRepresentacaoAviso);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIcone,
            this.colDescricao});
            this.gridView.GridControl = this.gridAvisos;
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowVertLines = false;
            // 
            // colIcone
            // 
            this.colIcone.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colIcone.FieldName = "Alerta";
            this.colIcone.Name = "colIcone";
            this.colIcone.OptionsColumn.AllowEdit = false;
            this.colIcone.OptionsColumn.AllowSize = false;
            this.colIcone.OptionsColumn.FixedWidth = true;
            this.colIcone.OptionsColumn.ShowCaption = false;
            this.colIcone.Visible = true;
            this.colIcone.VisibleIndex = 0;
            this.colIcone.Width = 44;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.PictureChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit1.PictureChecked")));
            this.repositoryItemCheckEdit1.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit1.PictureUnchecked")));
            // 
            // colDescricao
            // 
            this.colDescricao.Caption = "Aviso";
            this.colDescricao.FieldName = "Descricao";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.OptionsColumn.ReadOnly = true;
            this.colDescricao.Visible = true;
            this.colDescricao.VisibleIndex = 1;
            this.colDescricao.Width = 927;
            // 
            // grpTotais
            // 
            this.grpTotais.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTotais.Controls.Add(this.txeDiferenca);
            this.grpTotais.Controls.Add(this.txeVenda);
            this.grpTotais.Controls.Add(this.txeVendaTotal);
            this.grpTotais.Controls.Add(this.lblCompra);
            this.grpTotais.Controls.Add(this.lblVenda);
            this.grpTotais.Controls.Add(this.txeCompra);
            this.grpTotais.Controls.Add(this.lblVendaTotal);
            this.grpTotais.Controls.Add(this.groupBox2);
            this.grpTotais.Controls.Add(this.lblDiferenca);
            this.grpTotais.Controls.Add(this.groupBox1);
            this.grpTotais.Location = new System.Drawing.Point(12, 436);
            this.grpTotais.Name = "grpTotais";
            this.grpTotais.Size = new System.Drawing.Size(992, 77);
            this.grpTotais.TabIndex = 76;
            this.grpTotais.TabStop = false;
            this.grpTotais.Text = "Totais";
            // 
            // txeDiferenca
            // 
            this.txeDiferenca.Location = new System.Drawing.Point(659, 36);
            this.txeDiferenca.Name = "txeDiferenca";
            this.txeDiferenca.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txeDiferenca.Properties.Appearance.Options.UseBackColor = true;
            this.txeDiferenca.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txeDiferenca.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeDiferenca.Properties.Mask.EditMask = "c";
            this.txeDiferenca.Properties.Mask.IgnoreMaskBlank = false;
            this.txeDiferenca.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeDiferenca.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeDiferenca.Size = new System.Drawing.Size(88, 22);
            this.txeDiferenca.TabIndex = 86;
            // 
            // txeVenda
            // 
            this.txeVenda.Location = new System.Drawing.Point(16, 36);
            this.txeVenda.Name = "txeVenda";
            this.txeVenda.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txeVenda.Properties.Appearance.Options.UseBackColor = true;
            this.txeVenda.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txeVenda.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeVenda.Properties.Mask.EditMask = "c";
            this.txeVenda.Properties.Mask.IgnoreMaskBlank = false;
            this.txeVenda.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeVenda.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeVenda.Size = new System.Drawing.Size(88, 22);
            this.txeVenda.TabIndex = 84;
            // 
            // txeVendaTotal
            // 
            this.txeVendaTotal.Location = new System.Drawing.Point(472, 36);
            this.txeVendaTotal.Name = "txeVendaTotal";
            this.txeVendaTotal.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txeVendaTotal.Properties.Appearance.Options.UseBackColor = true;
            this.txeVendaTotal.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txeVendaTotal.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeVendaTotal.Properties.Mask.EditMask = "c";
            this.txeVendaTotal.Properties.Mask.IgnoreMaskBlank = false;
            this.txeVendaTotal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeVendaTotal.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeVendaTotal.Size = new System.Drawing.Size(88, 22);
            this.txeVendaTotal.TabIndex = 85;
            // 
            // lblCompra
            // 
            this.lblCompra.AutoSize = true;
            this.lblCompra.Location = new System.Drawing.Point(562, 17);
            this.lblCompra.Name = "lblCompra";
            this.lblCompra.Size = new System.Drawing.Size(46, 13);
            this.lblCompra.TabIndex = 77;
            this.lblCompra.Text = "Compra:";
            // 
            // lblVenda
            // 
            this.lblVenda.AutoSize = true;
            this.lblVenda.Location = new System.Drawing.Point(13, 17);
            this.lblVenda.Name = "lblVenda";
            this.lblVenda.Size = new System.Drawing.Size(41, 13);
            this.lblVenda.TabIndex = 78;
            this.lblVenda.Text = "Venda:";
            // 
            // txeCompra
            // 
            this.txeCompra.Location = new System.Drawing.Point(565, 36);
            this.txeCompra.Name = "txeCompra";
            this.txeCompra.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txeCompra.Properties.Appearance.Options.UseBackColor = true;
            this.txeCompra.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txeCompra.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeCompra.Properties.Mask.EditMask = "c";
            this.txeCompra.Properties.Mask.IgnoreMaskBlank = false;
            this.txeCompra.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeCompra.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeCompra.Size = new System.Drawing.Size(88, 22);
            this.txeCompra.TabIndex = 83;
            // 
            // lblVendaTotal
            // 
            this.lblVendaTotal.AutoSize = true;
            this.lblVendaTotal.Location = new System.Drawing.Point(469, 17);
            this.lblVendaTotal.Name = "lblVendaTotal";
            this.lblVendaTotal.Size = new System.Drawing.Size(68, 13);
            this.lblVendaTotal.TabIndex = 79;
            this.lblVendaTotal.Text = "Venda Total:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cleDesconto);
            this.groupBox2.Controls.Add(this.cboTipoDesconto);
            this.groupBox2.Location = new System.Drawing.Point(290, 17);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(177, 52);
            this.groupBox2.TabIndex = 82;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Descontos";
            // 
            // cleDesconto
            // 
            this.cleDesconto.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cleDesconto.Location = new System.Drawing.Point(6, 19);
            this.cleDesconto.Name = "cleDesconto";
            this.cleDesconto.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.cleDesconto.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cleDesconto.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.cleDesconto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cleDesconto.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.cleDesconto.Properties.DisplayFormat.FormatString = "#0.00";
            this.cleDesconto.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cleDesconto.Size = new System.Drawing.Size(66, 22);
            this.cleDesconto.TabIndex = 36;
            // 
            // cboTipoDesconto
            // 
            this.cboTipoDesconto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoDesconto.FormattingEnabled = true;
            this.cboTipoDesconto.Location = new System.Drawing.Point(73, 19);
            this.cboTipoDesconto.Name = "cboTipoDesconto";
            this.cboTipoDesconto.Size = new System.Drawing.Size(96, 21);
            this.cboTipoDesconto.TabIndex = 37;
            // 
            // lblDiferenca
            // 
            this.lblDiferenca.AutoSize = true;
            this.lblDiferenca.Location = new System.Drawing.Point(656, 17);
            this.lblDiferenca.Name = "lblDiferenca";
            this.lblDiferenca.Size = new System.Drawing.Size(56, 13);
            this.lblDiferenca.TabIndex = 80;
            this.lblDiferenca.Text = "Diferença:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cleAcrescimo);
            this.groupBox1.Controls.Add(this.cboTipoAcrescimo);
            this.groupBox1.Location = new System.Drawing.Point(110, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(175, 52);
            this.groupBox1.TabIndex = 81;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Acréscimos";
            // 
            // cleAcrescimo
            // 
            this.cleAcrescimo.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cleAcrescimo.Location = new System.Drawing.Point(6, 19);
            this.cleAcrescimo.Name = "cleAcrescimo";
            this.cleAcrescimo.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.cleAcrescimo.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.cleAcrescimo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.cleAcrescimo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cleAcrescimo.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.cleAcrescimo.Properties.DisplayFormat.FormatString = "#0.00";
            this.cleAcrescimo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.cleAcrescimo.Size = new System.Drawing.Size(66, 22);
            this.cleAcrescimo.TabIndex = 35;
            // 
            // cboTipoAcrescimo
            // 
            this.cboTipoAcrescimo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoAcrescimo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTipoAcrescimo.FormattingEnabled = true;
            this.cboTipoAcrescimo.Location = new System.Drawing.Point(73, 19);
            this.cboTipoAcrescimo.Name = "cboTipoAcrescimo";
            this.cboTipoAcrescimo.Size = new System.Drawing.Size(96, 21);
            this.cboTipoAcrescimo.TabIndex = 38;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(132, 13);
            this.label1.TabIndex = 78;
            this.label1.Text = "Itens do pedido a verificar:";
            // 
            // TelaVerificacaoPedido
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 573);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gridItens);
            this.Controls.Add(this.grpTotais);
            this.Controls.Add(this.gridAvisos);
            this.Controls.Add(this.btnPermissao);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.lblExplicacao);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1024, 600);
            this.Name = "TelaVerificacaoPedido";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ":: Verificação de Pedido";
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlerta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iRepresentacaoItemPedidoNaTelaVerificacaoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clePrecoVenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clePrecoCompra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleDescontoVenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoDescontoVenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleAcrescimoVenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoAcrescimoVenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleDescontoCompra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoDescontoCompra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cleAcrescimoCompra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTipoAcrescimoCompra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePrecoVendaLiquido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePrecoCompraLiquido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeCustoProduto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvisos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iRepresentacaoAvisoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.grpTotais.ResumeLayout(false);
            this.grpTotais.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeDiferenca.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeVenda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeVendaTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeCompra.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cleDesconto.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cleAcrescimo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
