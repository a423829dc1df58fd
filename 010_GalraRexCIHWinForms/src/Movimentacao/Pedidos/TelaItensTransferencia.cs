/*
 * Shows a read-only dialog listing the items of one order transfer. A caller first passes a
 * transfer to PreencheListaItensEstorno, which stores it, loads its items through the order facade
 * into the binding source feeding the grid, and fills the header fields. It then calls Apresentar
 * to show the dialog modally. OK disposes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using JalteTia.Apresentacao.Win;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using System.Globalization;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos
{
    public class TelaItensTransferencia : FormBaseWin, ITelaItensTransferencia
    {
        #region Atributos

        /// <summary>
        /// Set by PreencheListaItensEstorno and read by AtualizarCampos, so it must be assigned
        /// before the header fields are filled.
        /// </summary>
        private DTOTransferencia _dtoTransferencia;

        #endregion

        #region Construtores

        public TelaItensTransferencia()
        {
            InitializeComponent();
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Until a list is assigned, DataSource holds the item type set in InitializeComponent, so
        /// this getter returns null.
        /// </summary>
        public IList<IItemPedidoTransferencia> ListaItensEstorno
        {
            get { return bsItensTransferidosParaEstorno.DataSource as IList<IItemPedidoTransferencia>; }
            set { bsItensTransferidosParaEstorno.DataSource = value; }
        }

        public IControladorTelaTransferenciaPedido ControladorTransferencia { get; set; }

        #endregion

        #region Membros de ITelaItensTransferencia

        /// <summary>
        /// Stores the DTO before AtualizarCampos runs, because that method dereferences it; a null
        /// transfer throws there.
        /// </summary>
        public void PreencheListaItensEstorno(DTOTransferencia pedidoTransferencia)
        {
            _dtoTransferencia = pedidoTransferencia;
            // A new facade is created on each call; none is kept on the form.
            IFachadaPedido fachada = CriadorFachadaPedido.Crie();
            ListaItensEstorno = fachada.ObtenhaItemDeTransferencia(pedidoTransferencia);
            AtualizarCampos();
        }

        #endregion

        #region Membros de IApresentadorTelaComunicacao

        /// <summary>
        /// Blocks until the dialog closes, so PreencheListaItensEstorno has to run beforehand for
        /// the grid and header to show data.
        /// </summary>
        public void Apresentar()
        {
            ShowDialog();
        }

        #endregion

        #region Metodos

        private void AtualizarCampos()
        {
            // Invariant culture keeps the identifier's text the same whatever the user's regional
            // settings.
            txtIdentificadorTransferencia.Text = _dtoTransferencia.IdentificadorTransferencia.ToString(CultureInfo.InvariantCulture);
            dtDataTransferencia.DateTime = _dtoTransferencia.DataTransferencia;
        }

        private void Sair()
        {
            // Disposing the form also releases the designer components through the Dispose
            // override below.
            Dispose();
        }

        #endregion

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            Sair();
        }

        #region Designer

        private TextBox txtIdentificadorTransferencia;
        private Label lbIdentificador;
        private GridControl gridItensTransferidos;
        private GridView gridView;
        private Button btnConfirmar;
        private RepositoryItemTextEdit repositoryItemTranferencia;
        private GridColumn colDescricao;
        private GridColumn colQuantidade;
        private GridColumn colPedidoDestino;
        private RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private GridColumn colDataTransfItemDest;
        private GridColumn colCodigoItem;
        private GridColumn colReferencia;
        private Label lbDataTransferencia;
        private BindingSource bsItensTransferidosParaEstorno;
        private DateEdit dtDataTransferencia;
        private IContainer components = null;

        /// <summary>
        /// components owns the binding source created with it in InitializeComponent.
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
        /// Grid columns bind nested property paths such as ItemOrigem.Produto.Descricao, none are
        /// editable, and rows sort by destination order identifier ascending.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TelaItensTransferencia));
            txtIdentificadorTransferencia = new TextBox();
            lbIdentificador = new Label();
            gridItensTransferidos = new GridControl();
            bsItensTransferidosParaEstorno = new BindingSource(components);
            gridView = new GridView();
            colDescricao = new GridColumn();
            colQuantidade = new GridColumn();
            colPedidoDestino = new GridColumn();
            repositoryItemTranferencia = new RepositoryItemTextEdit();
            colDataTransfItemDest = new GridColumn();
            colCodigoItem = new GridColumn();
            colReferencia = new GridColumn();
            repositoryItemSpinEdit1 = new RepositoryItemSpinEdit();
            btnConfirmar = new Button();
            lbDataTransferencia = new Label();
            dtDataTransferencia = new DateEdit();
            ((ISupportInitialize)gridItensTransferidos).BeginInit();
            ((ISupportInitialize)bsItensTransferidosParaEstorno).BeginInit();
            ((ISupportInitialize)gridView).BeginInit();
            ((ISupportInitialize)repositoryItemTranferencia).BeginInit();
            ((ISupportInitialize)repositoryItemSpinEdit1).BeginInit();
            ((ISupportInitialize)dtDataTransferencia.Properties.VistaTimeProperties).BeginInit();
            ((ISupportInitialize)dtDataTransferencia.Properties).BeginInit();
            SuspendLayout();
            // 
            // txtIdentificadorTransferencia
            // 
            txtIdentificadorTransferencia.Enabled = false;
            txtIdentificadorTransferencia.Location = new Point(143, 9);
            txtIdentificadorTransferencia.Name = "txtIdentificadorTransferencia";
            txtIdentificadorTransferencia.ReadOnly = true;
            txtIdentificadorTransferencia.Size = new Size(99, 20);
            txtIdentificadorTransferencia.TabIndex = 24;
            txtIdentificadorTransferencia.TabStop = false;
            // 
            // lbIdentificador
            // 
            lbIdentificador.AutoSize = true;
            lbIdentificador.Location = new Point(4, 12);
            lbIdentificador.Name = "lbIdentificador";
            lbIdentificador.Size = new Size(136, 13);
            lbIdentificador.TabIndex = 23;
            lbIdentificador.Text = "Identificador Transferência:";
            // 
            // gridItensTransferidos
            // 
            gridItensTransferidos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridItensTransferidos.DataSource = bsItensTransferidosParaEstorno;
            gridItensTransferidos.Location = new Point(7, 38);
            gridItensTransferidos.LookAndFeel.UseDefaultLookAndFeel = false;
            gridItensTransferidos.MainView = gridView;
            gridItensTransferidos.Name = "gridItensTransferidos";
            gridItensTransferidos.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTranferencia, repositoryItemSpinEdit1 });
            gridItensTransferidos.Size = new Size(474, 187);
            gridItensTransferidos.TabIndex = 0;
            gridItensTransferidos.ViewCollection.AddRange(new BaseView[] { gridView });
            // 
            // bsItensTransferidosParaEstorno
            // 
            bsItensTransferidosParaEstorno.DataSource = typeof(IItemPedidoTransferencia);
            // 
            // gridView
            // 
            gridView.Columns.AddRange(new GridColumn[] { colDescricao, colQuantidade, colPedidoDestino, colDataTransfItemDest, colCodigoItem, colReferencia });
            gridView.GridControl = gridItensTransferidos;
            gridView.Name = "gridView";
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowGroup = false;
            gridView.OptionsView.ColumnAutoWidth = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(colPedidoDestino, ColumnSortOrder.Ascending) });
            // 
            // colDescricao
            // 
            colDescricao.Caption = "Descrição";
            colDescricao.FieldName = "ItemOrigem.Produto.Descricao";
            colDescricao.Name = "colDescricao";
            colDescricao.OptionsColumn.AllowEdit = false;
            colDescricao.Visible = true;
            colDescricao.VisibleIndex = 2;
            colDescricao.Width = 250;
            // 
            // colQuantidade
            // 
            colQuantidade.Caption = "Quantidade";
            colQuantidade.FieldName = "QuantidadePares";
            colQuantidade.Name = "colQuantidade";
            colQuantidade.OptionsColumn.AllowEdit = false;
            colQuantidade.Visible = true;
            colQuantidade.VisibleIndex = 3;
            // 
            // colPedidoDestino
            // 
            colPedidoDestino.Caption = "Identificador Pedido Destino";
            colPedidoDestino.ColumnEdit = repositoryItemTranferencia;
            colPedidoDestino.FieldName = "ItemDestino.Pedido.Identificador";
            colPedidoDestino.Name = "colPedidoDestino";
            colPedidoDestino.OptionsColumn.AllowEdit = false;
            colPedidoDestino.Visible = true;
            colPedidoDestino.VisibleIndex = 4;
            colPedidoDestino.Width = 159;
            // 
            // repositoryItemTranferencia
            // 
            repositoryItemTranferencia.AutoHeight = false;
            repositoryItemTranferencia.Name = "repositoryItemTranferencia";
            // 
            // colDataTransfItemDest
            // 
            colDataTransfItemDest.Caption = "Data da transferência do item";
            colDataTransfItemDest.FieldName = "DataTransferenciaItemDestino";
            colDataTransfItemDest.Name = "colDataTransfItemDest";
            colDataTransfItemDest.OptionsColumn.AllowEdit = false;
            colDataTransfItemDest.Visible = true;
            colDataTransfItemDest.VisibleIndex = 5;
            colDataTransfItemDest.Width = 151;
            // 
            // colCodigoItem
            // 
            colCodigoItem.Caption = "Código do produto";
            colCodigoItem.FieldName = "ItemOrigem.Produto.Codigo";
            colCodigoItem.Name = "colCodigoItem";
            colCodigoItem.OptionsColumn.AllowEdit = false;
            colCodigoItem.Visible = true;
            colCodigoItem.VisibleIndex = 0;
            colCodigoItem.Width = 98;
            // 
            // colReferencia
            // 
            colReferencia.Caption = "Referência";
            colReferencia.FieldName = "ItemOrigem.Produto.Referencia";
            colReferencia.Name = "colReferencia";
            colReferencia.OptionsColumn.AllowEdit = false;
            colReferencia.Visible = true;
            colReferencia.VisibleIndex = 1;
            colReferencia.Width = 94;
            // 
            // repositoryItemSpinEdit1
            // 
            repositoryItemSpinEdit1.AutoHeight = false;
            repositoryItemSpinEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // btnConfirmar
            // 
            btnConfirmar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnConfirmar.ImageAlign = ContentAlignment.MiddleLeft;
            btnConfirmar.Location = new Point(231, 231);
            btnConfirmar.Name = "btnConfirmar";
            btnConfirmar.Size = new Size(49, 30);
            btnConfirmar.TabIndex = 2;
            btnConfirmar.Text = "OK";
            btnConfirmar.UseVisualStyleBackColor = true;
            btnConfirmar.Click += new EventHandler(btnConfirmar_Click);
            // 
            // lbDataTransferencia
            // 
            lbDataTransferencia.AutoSize = true;
            lbDataTransferencia.Location = new Point(248, 15);
            lbDataTransferencia.Name = "lbDataTransferencia";
            lbDataTransferencia.Size = new Size(116, 13);
            lbDataTransferencia.TabIndex = 38;
            lbDataTransferencia.Text = "Data da Transferência:";
            // 
            // dtDataTransferencia
            // 
            dtDataTransferencia.EditValue = null;
            dtDataTransferencia.Enabled = false;
            dtDataTransferencia.Location = new Point(370, 12);
            dtDataTransferencia.Name = "dtDataTransferencia";
            dtDataTransferencia.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            dtDataTransferencia.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            dtDataTransferencia.Size = new Size(111, 20);
            dtDataTransferencia.TabIndex = 39;
            // 
            // TelaItensTransferencia
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(493, 273);
            Controls.Add(dtDataTransferencia);
            Controls.Add(lbDataTransferencia);
            Controls.Add(btnConfirmar);
            Controls.Add(gridItensTransferidos);
            Controls.Add(txtIdentificadorTransferencia);
            Controls.Add(lbIdentificador);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimumSize = new Size(450, 300);
            Name = "TelaItensTransferencia";
            StartPosition = FormStartPosition.CenterParent;
            Text = " :: Itens Transferidos";
            ((ISupportInitialize)gridItensTransferidos).EndInit();
            ((ISupportInitialize)bsItensTransferidosParaEstorno).EndInit();
            ((ISupportInitialize)gridView).EndInit();
            ((ISupportInitialize)repositoryItemTranferencia).EndInit();
            ((ISupportInitialize)repositoryItemSpinEdit1).EndInit();
            ((ISupportInitialize)dtDataTransferencia.Properties.VistaTimeProperties).EndInit();
            ((ISupportInitialize)dtDataTransferencia.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
