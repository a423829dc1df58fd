using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JalteTia.Apresentacao.Win.Controles.BarraFerramentas;

namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos
{
    partial class TelaPedido
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelaPedido));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabDadosBasicos = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSalvarObservacao = new System.Windows.Forms.Button();
            this.dteDataSaida = new DevExpress.XtraEditors.DateEdit();
            this.dteDataColeta = new DevExpress.XtraEditors.DateEdit();
            this.dtePrevisaoEntrega = new DevExpress.XtraEditors.DateEdit();
            this.dteDataPedido = new DevExpress.XtraEditors.DateEdit();
            this.dteDataCadastro = new DevExpress.XtraEditors.DateEdit();
            this.txtId = new System.Windows.Forms.TextBox();
            this.txtNumero = new System.Windows.Forms.TextBox();
            this.lblNumero = new System.Windows.Forms.Label();
            this.grpCliente = new System.Windows.Forms.GroupBox();
            this.txtCodigoCliente = new System.Windows.Forms.TextBox();
            this.txtUF = new System.Windows.Forms.TextBox();
            this.lblUF = new System.Windows.Forms.Label();
            this.btnPesquisaCliente = new System.Windows.Forms.Button();
            this.lblCidade = new System.Windows.Forms.Label();
            this.txtCidade = new System.Windows.Forms.TextBox();
            this.txtNomeCliente = new System.Windows.Forms.TextBox();
            this.lblBairro = new System.Windows.Forms.Label();
            this.lblEndereco = new System.Windows.Forms.Label();
            this.txtBairro = new System.Windows.Forms.TextBox();
            this.txtEndereco = new System.Windows.Forms.TextBox();
            this.grpAcompanhamento = new System.Windows.Forms.GroupBox();
            this.dteDataUltimaMudancaSituacao = new DevExpress.XtraEditors.DateEdit();
            this.txtResponsavel = new System.Windows.Forms.TextBox();
            this.lblRespFaturamento = new System.Windows.Forms.Label();
            this.txtRespFaturamento = new System.Windows.Forms.TextBox();
            this.cboSituacao = new System.Windows.Forms.ComboBox();
            this.lblSituacao = new System.Windows.Forms.Label();
            this.btnPesquisaResponsavel = new System.Windows.Forms.Button();
            this.lblResponsavel = new System.Windows.Forms.Label();
            this.cboTipoPedido = new System.Windows.Forms.ComboBox();
            this.lblDataCadastro = new System.Windows.Forms.Label();
            this.txtCodigoVendedor = new System.Windows.Forms.TextBox();
            this.btnPesquisaVendedor = new System.Windows.Forms.Button();
            this.txtNomeVendedor = new System.Windows.Forms.TextBox();
            this.lblVendedor = new System.Windows.Forms.Label();
            this.lblDataSaida = new System.Windows.Forms.Label();
            this.txtNumeroColeta = new System.Windows.Forms.TextBox();
            this.lblNumeroColeta = new System.Windows.Forms.Label();
            this.lblDataColeta = new System.Windows.Forms.Label();
            this.lblPrevisaoEntrega = new System.Windows.Forms.Label();
            this.lblDataPedido = new System.Windows.Forms.Label();
            this.lblTipoPedido = new System.Windows.Forms.Label();
            this.lblObservacao = new System.Windows.Forms.Label();
            this.z = new System.Windows.Forms.TextBox();
            this.lblId = new System.Windows.Forms.Label();
            this.tabItens = new System.Windows.Forms.TabPage();
            this.dropDownButtonNotasFiscais = new DevExpress.XtraEditors.DropDownButton();
            this.btnLayoutPadraoGridItens = new System.Windows.Forms.Button();
            this.txeValorUnitario = new DevExpress.XtraEditors.TextEdit();
            this.txtIdPedido = new System.Windows.Forms.TextBox();
            this.lblIdPedido = new System.Windows.Forms.Label();
            this.grpTotais = new System.Windows.Forms.GroupBox();
            this.txeDiferenca = new DevExpress.XtraEditors.TextEdit();
            this.txeVendaTotal = new DevExpress.XtraEditors.TextEdit();
            this.txeVenda = new DevExpress.XtraEditors.TextEdit();
            this.txeCompra = new DevExpress.XtraEditors.TextEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cleDesconto = new DevExpress.XtraEditors.CalcEdit();
            this.cboTipoDesconto = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cleAcrescimo = new DevExpress.XtraEditors.CalcEdit();
            this.cboTipoAcrescimo = new System.Windows.Forms.ComboBox();
            this.lblDiferenca = new System.Windows.Forms.Label();
            this.lblVendaTotal = new System.Windows.Forms.Label();
            this.txtPares = new System.Windows.Forms.TextBox();
            this.lblPares = new System.Windows.Forms.Label();
            this.txtCaixas = new System.Windows.Forms.TextBox();
            this.lblCaixas = new System.Windows.Forms.Label();
            this.lblVenda = new System.Windows.Forms.Label();
            this.lblCompra = new System.Windows.Forms.Label();
            this.lblValorUnitario = new System.Windows.Forms.Label();
            this.txtFornecedor = new System.Windows.Forms.TextBox();
            this.lblFornecedor = new System.Windows.Forms.Label();
            this.txtCodigoProduto = new System.Windows.Forms.TextBox();
            this.lblCodigoProduto = new System.Windows.Forms.Label();
            this.txtMarca = new System.Windows.Forms.TextBox();
            this.lblMarca = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.lblCliente = new System.Windows.Forms.Label();
            this.txtNumeroPedido = new System.Windows.Forms.TextBox();
            this.lblNumeroPedido = new System.Windows.Forms.Label();
            this.gridItens = new DevExpress.XtraGrid.GridControl();
            this.iRepresentacaoItemPedidoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewItens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colReferenciaProdutoGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCodigoProdutoGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescricaoProdutoGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCorGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantidadesGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSituacaoGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdNotaFiscalGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumeroNotaFiscalGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCaixaGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParesPorCaixaGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrecoUnitarioVendaGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescontoPrecoUnitarioVendaGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTipoDescontoPrecoUnitarioVendaGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAcrescimoPrecoUnitarioVendaGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTipoAcrescimoPrecoUnitarioVendaGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrecoUnitarioVendaLiquidoGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrecoUnitarioCompraGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescontoPrecoUnitarioCompraGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTipoDescontoPrecoUnitarioCompraGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAcrescimoPrecoUnitarioCompraGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTipoAcrescimoPrecoUnitarioCompraGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrecoUnitarioCompraLiquidoGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataPrevisaoEntregaGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataColetaGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImpressoGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colObservacoesGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalCaixasGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValorVendaTotalGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValorCompraTotalGrid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bsProdutoGradeSimples = new System.Windows.Forms.BindingSource(this.components);
            this.barra = new JalteTia.Apresentacao.Win.Controles.BarraFerramentas.BarraFerramentas();
            this.btnConfiguracoes = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl.SuspendLayout();
            this.tabDadosBasicos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataSaida.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataSaida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataColeta.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataColeta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePrevisaoEntrega.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePrevisaoEntrega.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataPedido.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataPedido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataCadastro.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataCadastro.Properties)).BeginInit();
            this.grpCliente.SuspendLayout();
            this.grpAcompanhamento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataUltimaMudancaSituacao.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataUltimaMudancaSituacao.Properties)).BeginInit();
            this.tabItens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeValorUnitario.Properties)).BeginInit();
            this.grpTotais.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeDiferenca.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeVendaTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeVenda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeCompra.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cleDesconto.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cleAcrescimo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iRepresentacaoItemPedidoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProdutoGradeSimples)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabDadosBasicos);
            this.tabControl.Controls.Add(this.tabItens);
            this.tabControl.Location = new System.Drawing.Point(0, 51);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1016, 580);
            this.tabControl.TabIndex = 28;
            // 
            // tabDadosBasicos
            // 
            this.tabDadosBasicos.Controls.Add(this.label7);
            this.tabDadosBasicos.Controls.Add(this.label6);
            this.tabDadosBasicos.Controls.Add(this.label5);
            this.tabDadosBasicos.Controls.Add(this.label4);
            this.tabDadosBasicos.Controls.Add(this.label3);
            this.tabDadosBasicos.Controls.Add(this.label2);
            this.tabDadosBasicos.Controls.Add(this.label1);
            this.tabDadosBasicos.Controls.Add(this.btnSalvarObservacao);
            this.tabDadosBasicos.Controls.Add(this.dteDataSaida);
            this.tabDadosBasicos.Controls.Add(this.dteDataColeta);
            this.tabDadosBasicos.Controls.Add(this.dtePrevisaoEntrega);
            this.tabDadosBasicos.Controls.Add(this.dteDataPedido);
            this.tabDadosBasicos.Controls.Add(this.dteDataCadastro);
            this.tabDadosBasicos.Controls.Add(this.txtId);
            this.tabDadosBasicos.Controls.Add(this.txtNumero);
            this.tabDadosBasicos.Controls.Add(this.lblNumero);
            this.tabDadosBasicos.Controls.Add(this.grpCliente);
            this.tabDadosBasicos.Controls.Add(this.grpAcompanhamento);
            this.tabDadosBasicos.Controls.Add(this.cboTipoPedido);
            this.tabDadosBasicos.Controls.Add(this.lblDataCadastro);
            this.tabDadosBasicos.Controls.Add(this.txtCodigoVendedor);
            this.tabDadosBasicos.Controls.Add(this.btnPesquisaVendedor);
            this.tabDadosBasicos.Controls.Add(this.txtNomeVendedor);
            this.tabDadosBasicos.Controls.Add(this.lblVendedor);
            this.tabDadosBasicos.Controls.Add(this.lblDataSaida);
            this.tabDadosBasicos.Controls.Add(this.txtNumeroColeta);
            this.tabDadosBasicos.Controls.Add(this.lblNumeroColeta);
            this.tabDadosBasicos.Controls.Add(this.lblDataColeta);
            this.tabDadosBasicos.Controls.Add(this.lblPrevisaoEntrega);
            this.tabDadosBasicos.Controls.Add(this.lblDataPedido);
            this.tabDadosBasicos.Controls.Add(this.lblTipoPedido);
            this.tabDadosBasicos.Controls.Add(this.lblObservacao);
            this.tabDadosBasicos.Controls.Add(this.z);
            this.tabDadosBasicos.Controls.Add(this.lblId);
            this.tabDadosBasicos.Location = new System.Drawing.Point(4, 22);
            this.tabDadosBasicos.Name = "tabDadosBasicos";
            this.tabDadosBasicos.Padding = new System.Windows.Forms.Padding(3);
            this.tabDadosBasicos.Size = new System.Drawing.Size(1008, 554);
            this.tabDadosBasicos.TabIndex = 0;
            this.tabDadosBasicos.Text = "Dados Básicos";
            this.tabDadosBasicos.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(505, 535);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 62;
            this.label7.Text = "[F7] Sair";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(414, 535);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 13);
            this.label6.TabIndex = 61;
            this.label6.Text = "[F6] Cancelar";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(336, 535);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 60;
            this.label5.Text = "[F5] Salvar";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(247, 535);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 59;
            this.label4.Text = "[F4] Pesquisar";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(171, 535);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 58;
            this.label3.Text = "[F3] Excluir";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(98, 535);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 57;
            this.label2.Text = "[F2] Alterar";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 535);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 56;
            this.label1.Text = "[F1] Novo";
            // 
            // btnSalvarObservacao
            // 
            this.btnSalvarObservacao.Location = new System.Drawing.Point(863, 350);
            this.btnSalvarObservacao.Name = "btnSalvarObservacao";
            this.btnSalvarObservacao.Size = new System.Drawing.Size(142, 23);
            this.btnSalvarObservacao.TabIndex = 55;
            this.btnSalvarObservacao.Text = "Salvar esta Observação";
            this.btnSalvarObservacao.UseVisualStyleBackColor = true;
            this.btnSalvarObservacao.Click += new System.EventHandler(this.btnSalvarObservacao_Click);
            // 
            // dteDataSaida
            // 
            this.dteDataSaida.EditValue = null;
            this.dteDataSaida.Location = new System.Drawing.Point(895, 168);
            this.dteDataSaida.Name = "dteDataSaida";
            this.dteDataSaida.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.dteDataSaida.Properties.Appearance.Options.UseForeColor = true;
            this.dteDataSaida.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.dteDataSaida.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.dteDataSaida.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dteDataSaida.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDataSaida.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dteDataSaida.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDataSaida.Size = new System.Drawing.Size(100, 22);
            this.dteDataSaida.TabIndex = 20;
            // 
            // dteDataColeta
            // 
            this.dteDataColeta.EditValue = null;
            this.dteDataColeta.Location = new System.Drawing.Point(528, 168);
            this.dteDataColeta.Name = "dteDataColeta";
            this.dteDataColeta.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.dteDataColeta.Properties.Appearance.Options.UseForeColor = true;
            this.dteDataColeta.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.dteDataColeta.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.dteDataColeta.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dteDataColeta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDataColeta.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dteDataColeta.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDataColeta.Size = new System.Drawing.Size(100, 22);
            this.dteDataColeta.TabIndex = 16;
            // 
            // dtePrevisaoEntrega
            // 
            this.dtePrevisaoEntrega.EditValue = null;
            this.dtePrevisaoEntrega.Location = new System.Drawing.Point(327, 168);
            this.dtePrevisaoEntrega.Name = "dtePrevisaoEntrega";
            this.dtePrevisaoEntrega.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.dtePrevisaoEntrega.Properties.Appearance.Options.UseForeColor = true;
            this.dtePrevisaoEntrega.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.dtePrevisaoEntrega.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.dtePrevisaoEntrega.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dtePrevisaoEntrega.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtePrevisaoEntrega.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dtePrevisaoEntrega.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtePrevisaoEntrega.Size = new System.Drawing.Size(100, 22);
            this.dtePrevisaoEntrega.TabIndex = 14;
            // 
            // dteDataPedido
            // 
            this.dteDataPedido.EditValue = null;
            this.dteDataPedido.Location = new System.Drawing.Point(101, 168);
            this.dteDataPedido.Name = "dteDataPedido";
            this.dteDataPedido.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.dteDataPedido.Properties.Appearance.Options.UseForeColor = true;
            this.dteDataPedido.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.dteDataPedido.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.dteDataPedido.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dteDataPedido.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDataPedido.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dteDataPedido.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDataPedido.Size = new System.Drawing.Size(100, 22);
            this.dteDataPedido.TabIndex = 12;
            // 
            // dteDataCadastro
            // 
            this.dteDataCadastro.EditValue = null;
            this.dteDataCadastro.Enabled = false;
            this.dteDataCadastro.Location = new System.Drawing.Point(708, 13);
            this.dteDataCadastro.Name = "dteDataCadastro";
            this.dteDataCadastro.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.dteDataCadastro.Properties.Appearance.Options.UseForeColor = true;
            this.dteDataCadastro.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.dteDataCadastro.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.dteDataCadastro.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dteDataCadastro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDataCadastro.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dteDataCadastro.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDataCadastro.Size = new System.Drawing.Size(100, 22);
            this.dteDataCadastro.TabIndex = 54;
            this.dteDataCadastro.TabStop = false;
            // 
            // txtId
            // 
            this.txtId.BackColor = System.Drawing.SystemColors.Control;
            this.txtId.Location = new System.Drawing.Point(88, 16);
            this.txtId.Name = "txtId";
            this.txtId.ReadOnly = true;
            this.txtId.Size = new System.Drawing.Size(100, 20);
            this.txtId.TabIndex = 0;
            this.txtId.TabStop = false;
            this.txtId.TextChanged += new System.EventHandler(this.txtId_TextChanged);
            // 
            // txtNumero
            // 
            this.txtNumero.Location = new System.Drawing.Point(268, 15);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Size = new System.Drawing.Size(100, 20);
            this.txtNumero.TabIndex = 2;
            this.txtNumero.TextChanged += new System.EventHandler(this.txtNumero_TextChanged);
            // 
            // lblNumero
            // 
            this.lblNumero.AutoSize = true;
            this.lblNumero.Location = new System.Drawing.Point(215, 18);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(47, 13);
            this.lblNumero.TabIndex = 47;
            this.lblNumero.Text = "Número:";
            // 
            // grpCliente
            // 
            this.grpCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCliente.Controls.Add(this.txtCodigoCliente);
            this.grpCliente.Controls.Add(this.txtUF);
            this.grpCliente.Controls.Add(this.lblUF);
            this.grpCliente.Controls.Add(this.btnPesquisaCliente);
            this.grpCliente.Controls.Add(this.lblCidade);
            this.grpCliente.Controls.Add(this.txtCidade);
            this.grpCliente.Controls.Add(this.txtNomeCliente);
            this.grpCliente.Controls.Add(this.lblBairro);
            this.grpCliente.Controls.Add(this.lblEndereco);
            this.grpCliente.Controls.Add(this.txtBairro);
            this.grpCliente.Controls.Add(this.txtEndereco);
            this.grpCliente.Location = new System.Drawing.Point(6, 198);
            this.grpCliente.Name = "grpCliente";
            this.grpCliente.Size = new System.Drawing.Size(990, 97);
            this.grpCliente.TabIndex = 21;
            this.grpCliente.TabStop = false;
            this.grpCliente.Text = "Cliente";
            // 
            // txtCodigoCliente
            // 
            this.txtCodigoCliente.Location = new System.Drawing.Point(12, 22);
            this.txtCodigoCliente.Name = "txtCodigoCliente";
            this.txtCodigoCliente.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoCliente.TabIndex = 22;
            this.txtCodigoCliente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoCliente_KeyDown);
            this.txtCodigoCliente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigoCliente_KeyPress);
            // 
            // txtUF
            // 
            this.txtUF.Location = new System.Drawing.Point(590, 67);
            this.txtUF.Name = "txtUF";
            this.txtUF.ReadOnly = true;
            this.txtUF.Size = new System.Drawing.Size(37, 20);
            this.txtUF.TabIndex = 23;
            this.txtUF.TabStop = false;
            // 
            // lblUF
            // 
            this.lblUF.AutoSize = true;
            this.lblUF.Location = new System.Drawing.Point(587, 51);
            this.lblUF.Name = "lblUF";
            this.lblUF.Size = new System.Drawing.Size(24, 13);
            this.lblUF.TabIndex = 28;
            this.lblUF.Text = "UF:";
            // 
            // btnPesquisaCliente
            // 
            this.btnPesquisaCliente.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaCliente.Image")));
            this.btnPesquisaCliente.Location = new System.Drawing.Point(75, 22);
            this.btnPesquisaCliente.Name = "btnPesquisaCliente";
            this.btnPesquisaCliente.Size = new System.Drawing.Size(20, 20);
            this.btnPesquisaCliente.TabIndex = 19;
            this.btnPesquisaCliente.TabStop = false;
            this.btnPesquisaCliente.UseVisualStyleBackColor = true;
            this.btnPesquisaCliente.Click += new System.EventHandler(this.btnPesquisaCliente_Click);
            // 
            // lblCidade
            // 
            this.lblCidade.AutoSize = true;
            this.lblCidade.Location = new System.Drawing.Point(456, 51);
            this.lblCidade.Name = "lblCidade";
            this.lblCidade.Size = new System.Drawing.Size(43, 13);
            this.lblCidade.TabIndex = 27;
            this.lblCidade.Text = "Cidade:";
            // 
            // txtCidade
            // 
            this.txtCidade.Location = new System.Drawing.Point(459, 67);
            this.txtCidade.Name = "txtCidade";
            this.txtCidade.ReadOnly = true;
            this.txtCidade.Size = new System.Drawing.Size(125, 20);
            this.txtCidade.TabIndex = 22;
            this.txtCidade.TabStop = false;
            // 
            // txtNomeCliente
            // 
            this.txtNomeCliente.Location = new System.Drawing.Point(95, 22);
            this.txtNomeCliente.Name = "txtNomeCliente";
            this.txtNomeCliente.ReadOnly = true;
            this.txtNomeCliente.Size = new System.Drawing.Size(358, 20);
            this.txtNomeCliente.TabIndex = 20;
            this.txtNomeCliente.TabStop = false;
            this.txtNomeCliente.TextChanged += new System.EventHandler(this.txtNomeCliente_TextChanged);
            // 
            // lblBairro
            // 
            this.lblBairro.AutoSize = true;
            this.lblBairro.Location = new System.Drawing.Point(244, 51);
            this.lblBairro.Name = "lblBairro";
            this.lblBairro.Size = new System.Drawing.Size(37, 13);
            this.lblBairro.TabIndex = 26;
            this.lblBairro.Text = "Bairro:";
            // 
            // lblEndereco
            // 
            this.lblEndereco.AutoSize = true;
            this.lblEndereco.Location = new System.Drawing.Point(9, 51);
            this.lblEndereco.Name = "lblEndereco";
            this.lblEndereco.Size = new System.Drawing.Size(56, 13);
            this.lblEndereco.TabIndex = 25;
            this.lblEndereco.Text = "Endereço:";
            // 
            // txtBairro
            // 
            this.txtBairro.Location = new System.Drawing.Point(247, 67);
            this.txtBairro.Name = "txtBairro";
            this.txtBairro.ReadOnly = true;
            this.txtBairro.Size = new System.Drawing.Size(206, 20);
            this.txtBairro.TabIndex = 21;
            this.txtBairro.TabStop = false;
            // 
            // txtEndereco
            // 
            this.txtEndereco.Location = new System.Drawing.Point(12, 67);
            this.txtEndereco.Name = "txtEndereco";
            this.txtEndereco.ReadOnly = true;
            this.txtEndereco.Size = new System.Drawing.Size(229, 20);
            this.txtEndereco.TabIndex = 24;
            this.txtEndereco.TabStop = false;
            // 
            // grpAcompanhamento
            // 
            this.grpAcompanhamento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAcompanhamento.Controls.Add(this.dteDataUltimaMudancaSituacao);
            this.grpAcompanhamento.Controls.Add(this.txtResponsavel);
            this.grpAcompanhamento.Controls.Add(this.lblRespFaturamento);
            this.grpAcompanhamento.Controls.Add(this.txtRespFaturamento);
            this.grpAcompanhamento.Controls.Add(this.cboSituacao);
            this.grpAcompanhamento.Controls.Add(this.lblSituacao);
            this.grpAcompanhamento.Controls.Add(this.btnPesquisaResponsavel);
            this.grpAcompanhamento.Controls.Add(this.lblResponsavel);
            this.grpAcompanhamento.Location = new System.Drawing.Point(6, 42);
            this.grpAcompanhamento.Name = "grpAcompanhamento";
            this.grpAcompanhamento.Size = new System.Drawing.Size(990, 113);
            this.grpAcompanhamento.TabIndex = 6;
            this.grpAcompanhamento.TabStop = false;
            this.grpAcompanhamento.Text = "Acompanhamento";
            // 
            // dteDataUltimaMudancaSituacao
            // 
            this.dteDataUltimaMudancaSituacao.EditValue = null;
            this.dteDataUltimaMudancaSituacao.Enabled = false;
            this.dteDataUltimaMudancaSituacao.Location = new System.Drawing.Point(333, 51);
            this.dteDataUltimaMudancaSituacao.Name = "dteDataUltimaMudancaSituacao";
            this.dteDataUltimaMudancaSituacao.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.dteDataUltimaMudancaSituacao.Properties.Appearance.Options.UseForeColor = true;
            this.dteDataUltimaMudancaSituacao.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
            this.dteDataUltimaMudancaSituacao.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.dteDataUltimaMudancaSituacao.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dteDataUltimaMudancaSituacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDataUltimaMudancaSituacao.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dteDataUltimaMudancaSituacao.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDataUltimaMudancaSituacao.Size = new System.Drawing.Size(100, 22);
            this.dteDataUltimaMudancaSituacao.TabIndex = 55;
            this.dteDataUltimaMudancaSituacao.TabStop = false;
            // 
            // txtResponsavel
            // 
            this.txtResponsavel.BackColor = System.Drawing.SystemColors.Control;
            this.txtResponsavel.Location = new System.Drawing.Point(126, 25);
            this.txtResponsavel.Name = "txtResponsavel";
            this.txtResponsavel.ReadOnly = true;
            this.txtResponsavel.Size = new System.Drawing.Size(285, 20);
            this.txtResponsavel.TabIndex = 50;
            this.txtResponsavel.TabStop = false;
            // 
            // lblRespFaturamento
            // 
            this.lblRespFaturamento.AutoSize = true;
            this.lblRespFaturamento.Location = new System.Drawing.Point(20, 81);
            this.lblRespFaturamento.Name = "lblRespFaturamento";
            this.lblRespFaturamento.Size = new System.Drawing.Size(100, 13);
            this.lblRespFaturamento.TabIndex = 7;
            this.lblRespFaturamento.Text = "Resp. Faturamento:";
            // 
            // txtRespFaturamento
            // 
            this.txtRespFaturamento.Location = new System.Drawing.Point(126, 81);
            this.txtRespFaturamento.Name = "txtRespFaturamento";
            this.txtRespFaturamento.ReadOnly = true;
            this.txtRespFaturamento.Size = new System.Drawing.Size(307, 20);
            this.txtRespFaturamento.TabIndex = 6;
            this.txtRespFaturamento.TabStop = false;
            // 
            // cboSituacao
            // 
            this.cboSituacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSituacao.FormattingEnabled = true;
            this.cboSituacao.Location = new System.Drawing.Point(126, 52);
            this.cboSituacao.Name = "cboSituacao";
            this.cboSituacao.Size = new System.Drawing.Size(201, 21);
            this.cboSituacao.TabIndex = 10;
            this.cboSituacao.SelectionChangeCommitted += new System.EventHandler(this.cboSituacao_SelectionChangeCommitted);
            // 
            // lblSituacao
            // 
            this.lblSituacao.AutoSize = true;
            this.lblSituacao.Location = new System.Drawing.Point(20, 54);
            this.lblSituacao.Name = "lblSituacao";
            this.lblSituacao.Size = new System.Drawing.Size(52, 13);
            this.lblSituacao.TabIndex = 3;
            this.lblSituacao.Text = "Situação:";
            // 
            // btnPesquisaResponsavel
            // 
            this.btnPesquisaResponsavel.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaResponsavel.Image")));
            this.btnPesquisaResponsavel.Location = new System.Drawing.Point(411, 25);
            this.btnPesquisaResponsavel.Name = "btnPesquisaResponsavel";
            this.btnPesquisaResponsavel.Size = new System.Drawing.Size(20, 20);
            this.btnPesquisaResponsavel.TabIndex = 2;
            this.btnPesquisaResponsavel.TabStop = false;
            this.btnPesquisaResponsavel.UseVisualStyleBackColor = true;
            this.btnPesquisaResponsavel.Click += new System.EventHandler(this.btnPesquisaResponsavel_Click);
            // 
            // lblResponsavel
            // 
            this.lblResponsavel.AutoSize = true;
            this.lblResponsavel.Location = new System.Drawing.Point(20, 25);
            this.lblResponsavel.Name = "lblResponsavel";
            this.lblResponsavel.Size = new System.Drawing.Size(72, 13);
            this.lblResponsavel.TabIndex = 0;
            this.lblResponsavel.Text = "Responsável:";
            // 
            // cboTipoPedido
            // 
            this.cboTipoPedido.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoPedido.FormattingEnabled = true;
            this.cboTipoPedido.Location = new System.Drawing.Point(498, 14);
            this.cboTipoPedido.Name = "cboTipoPedido";
            this.cboTipoPedido.Size = new System.Drawing.Size(100, 21);
            this.cboTipoPedido.TabIndex = 4;
            this.cboTipoPedido.SelectionChangeCommitted += new System.EventHandler(this.cboTipoPedido_SelectionChangeCommitted);
            // 
            // lblDataCadastro
            // 
            this.lblDataCadastro.AutoSize = true;
            this.lblDataCadastro.Location = new System.Drawing.Point(604, 19);
            this.lblDataCadastro.Name = "lblDataCadastro";
            this.lblDataCadastro.Size = new System.Drawing.Size(93, 13);
            this.lblDataCadastro.TabIndex = 45;
            this.lblDataCadastro.Text = "Data de Cadastro:";
            // 
            // txtCodigoVendedor
            // 
            this.txtCodigoVendedor.Location = new System.Drawing.Point(76, 307);
            this.txtCodigoVendedor.Name = "txtCodigoVendedor";
            this.txtCodigoVendedor.Size = new System.Drawing.Size(63, 20);
            this.txtCodigoVendedor.TabIndex = 24;
            this.txtCodigoVendedor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoVendedor_KeyDown);
            this.txtCodigoVendedor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodigoVendedor_KeyPress);
            // 
            // btnPesquisaVendedor
            // 
            this.btnPesquisaVendedor.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaVendedor.Image")));
            this.btnPesquisaVendedor.Location = new System.Drawing.Point(139, 307);
            this.btnPesquisaVendedor.Name = "btnPesquisaVendedor";
            this.btnPesquisaVendedor.Size = new System.Drawing.Size(20, 20);
            this.btnPesquisaVendedor.TabIndex = 32;
            this.btnPesquisaVendedor.TabStop = false;
            this.btnPesquisaVendedor.UseVisualStyleBackColor = true;
            this.btnPesquisaVendedor.Click += new System.EventHandler(this.btnPesquisaVendedor_Click);
            // 
            // txtNomeVendedor
            // 
            this.txtNomeVendedor.Location = new System.Drawing.Point(157, 307);
            this.txtNomeVendedor.Name = "txtNomeVendedor";
            this.txtNomeVendedor.ReadOnly = true;
            this.txtNomeVendedor.Size = new System.Drawing.Size(304, 20);
            this.txtNomeVendedor.TabIndex = 33;
            this.txtNomeVendedor.TabStop = false;
            // 
            // lblVendedor
            // 
            this.lblVendedor.AutoSize = true;
            this.lblVendedor.Location = new System.Drawing.Point(14, 310);
            this.lblVendedor.Name = "lblVendedor";
            this.lblVendedor.Size = new System.Drawing.Size(56, 13);
            this.lblVendedor.TabIndex = 30;
            this.lblVendedor.Text = "Vendedor:";
            // 
            // lblDataSaida
            // 
            this.lblDataSaida.AutoSize = true;
            this.lblDataSaida.Location = new System.Drawing.Point(814, 172);
            this.lblDataSaida.Name = "lblDataSaida";
            this.lblDataSaida.Size = new System.Drawing.Size(80, 13);
            this.lblDataSaida.TabIndex = 16;
            this.lblDataSaida.Text = "Data de Saída:";
            // 
            // txtNumeroColeta
            // 
            this.txtNumeroColeta.Location = new System.Drawing.Point(711, 169);
            this.txtNumeroColeta.Name = "txtNumeroColeta";
            this.txtNumeroColeta.Size = new System.Drawing.Size(97, 20);
            this.txtNumeroColeta.TabIndex = 18;
            this.txtNumeroColeta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumeroColeta_KeyPress);
            // 
            // lblNumeroColeta
            // 
            this.lblNumeroColeta.AutoSize = true;
            this.lblNumeroColeta.Location = new System.Drawing.Point(644, 172);
            this.lblNumeroColeta.Name = "lblNumeroColeta";
            this.lblNumeroColeta.Size = new System.Drawing.Size(70, 13);
            this.lblNumeroColeta.TabIndex = 13;
            this.lblNumeroColeta.Text = "Nº da Coleta:";
            // 
            // lblDataColeta
            // 
            this.lblDataColeta.AutoSize = true;
            this.lblDataColeta.Location = new System.Drawing.Point(441, 172);
            this.lblDataColeta.Name = "lblDataColeta";
            this.lblDataColeta.Size = new System.Drawing.Size(81, 13);
            this.lblDataColeta.TabIndex = 11;
            this.lblDataColeta.Text = "Data de Coleta:";
            // 
            // lblPrevisaoEntrega
            // 
            this.lblPrevisaoEntrega.AutoSize = true;
            this.lblPrevisaoEntrega.Location = new System.Drawing.Point(215, 172);
            this.lblPrevisaoEntrega.Name = "lblPrevisaoEntrega";
            this.lblPrevisaoEntrega.Size = new System.Drawing.Size(106, 13);
            this.lblPrevisaoEntrega.TabIndex = 9;
            this.lblPrevisaoEntrega.Text = "Previsão de Entrega:";
            // 
            // lblDataPedido
            // 
            this.lblDataPedido.AutoSize = true;
            this.lblDataPedido.Location = new System.Drawing.Point(14, 172);
            this.lblDataPedido.Name = "lblDataPedido";
            this.lblDataPedido.Size = new System.Drawing.Size(84, 13);
            this.lblDataPedido.TabIndex = 7;
            this.lblDataPedido.Text = "Data do Pedido:";
            // 
            // lblTipoPedido
            // 
            this.lblTipoPedido.AutoSize = true;
            this.lblTipoPedido.Location = new System.Drawing.Point(414, 18);
            this.lblTipoPedido.Name = "lblTipoPedido";
            this.lblTipoPedido.Size = new System.Drawing.Size(82, 13);
            this.lblTipoPedido.TabIndex = 5;
            this.lblTipoPedido.Text = "Tipo do Pedido:";
            // 
            // lblObservacao
            // 
            this.lblObservacao.AutoSize = true;
            this.lblObservacao.Location = new System.Drawing.Point(3, 360);
            this.lblObservacao.Name = "lblObservacao";
            this.lblObservacao.Size = new System.Drawing.Size(73, 13);
            this.lblObservacao.TabIndex = 3;
            this.lblObservacao.Text = "Observações:";
            // 
            // z
            // 
            this.z.AcceptsReturn = true;
            this.z.Location = new System.Drawing.Point(6, 379);
            this.z.Multiline = true;
            this.z.Name = "z";
            this.z.Size = new System.Drawing.Size(996, 153);
            this.z.TabIndex = 26;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(14, 18);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(68, 13);
            this.lblId.TabIndex = 0;
            this.lblId.Text = "Identificador:";
            // 
            // tabItens
            // 
            this.tabItens.Controls.Add(this.dropDownButtonNotasFiscais);
            this.tabItens.Controls.Add(this.btnLayoutPadraoGridItens);
            this.tabItens.Controls.Add(this.txeValorUnitario);
            this.tabItens.Controls.Add(this.txtIdPedido);
            this.tabItens.Controls.Add(this.lblIdPedido);
            this.tabItens.Controls.Add(this.grpTotais);
            this.tabItens.Controls.Add(this.lblValorUnitario);
            this.tabItens.Controls.Add(this.txtFornecedor);
            this.tabItens.Controls.Add(this.lblFornecedor);
            this.tabItens.Controls.Add(this.txtCodigoProduto);
            this.tabItens.Controls.Add(this.lblCodigoProduto);
            this.tabItens.Controls.Add(this.txtMarca);
            this.tabItens.Controls.Add(this.lblMarca);
            this.tabItens.Controls.Add(this.txtCliente);
            this.tabItens.Controls.Add(this.lblCliente);
            this.tabItens.Controls.Add(this.txtNumeroPedido);
            this.tabItens.Controls.Add(this.lblNumeroPedido);
            this.tabItens.Controls.Add(this.gridItens);
            this.tabItens.Location = new System.Drawing.Point(4, 22);
            this.tabItens.Name = "tabItens";
            this.tabItens.Padding = new System.Windows.Forms.Padding(3);
            this.tabItens.Size = new System.Drawing.Size(1008, 554);
            this.tabItens.TabIndex = 1;
            this.tabItens.Text = "Itens do Pedido";
            this.tabItens.UseVisualStyleBackColor = true;
            // 
            // dropDownButtonNotasFiscais
            // 
            this.dropDownButtonNotasFiscais.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dropDownButtonNotasFiscais.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dropDownButtonNotasFiscais.Image = ((System.Drawing.Image)(resources.GetObject("dropDownButtonNotasFiscais.Image")));
            this.dropDownButtonNotasFiscais.Location = new System.Drawing.Point(850, 15);
            this.dropDownButtonNotasFiscais.Name = "dropDownButtonNotasFiscais";
            this.dropDownButtonNotasFiscais.Size = new System.Drawing.Size(150, 31);
            this.dropDownButtonNotasFiscais.TabIndex = 57;
            this.dropDownButtonNotasFiscais.Text = "Notas Fiscais";
            this.dropDownButtonNotasFiscais.Click += new System.EventHandler(this.dropDownButtonNotasFiscais_Click);
            // 
            // btnLayoutPadraoGridItens
            // 
            this.btnLayoutPadraoGridItens.Image = ((System.Drawing.Image)(resources.GetObject("btnLayoutPadraoGridItens.Image")));
            this.btnLayoutPadraoGridItens.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLayoutPadraoGridItens.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLayoutPadraoGridItens.Location = new System.Drawing.Point(969, 60);
            this.btnLayoutPadraoGridItens.Name = "btnLayoutPadraoGridItens";
            this.btnLayoutPadraoGridItens.Size = new System.Drawing.Size(31, 31);
            this.btnLayoutPadraoGridItens.TabIndex = 56;
            this.btnLayoutPadraoGridItens.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnLayoutPadraoGridItens, "Restaurar tamanho e ordem padrão das colunas.");
            this.btnLayoutPadraoGridItens.UseVisualStyleBackColor = true;
            this.btnLayoutPadraoGridItens.Click += new System.EventHandler(this.btnLayoutPadraoGridItens_Click);
            // 
            // txeValorUnitario
            // 
            this.txeValorUnitario.Location = new System.Drawing.Point(518, 69);
            this.txeValorUnitario.Name = "txeValorUnitario";
            this.txeValorUnitario.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txeValorUnitario.Properties.Appearance.Options.UseBackColor = true;
            this.txeValorUnitario.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.txeValorUnitario.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txeValorUnitario.Properties.Mask.EditMask = "c";
            this.txeValorUnitario.Properties.Mask.IgnoreMaskBlank = false;
            this.txeValorUnitario.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeValorUnitario.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeValorUnitario.Size = new System.Drawing.Size(88, 22);
            this.txeValorUnitario.TabIndex = 44;
            // 
            // txtIdPedido
            // 
            this.txtIdPedido.Location = new System.Drawing.Point(11, 31);
            this.txtIdPedido.Name = "txtIdPedido";
            this.txtIdPedido.ReadOnly = true;
            this.txtIdPedido.Size = new System.Drawing.Size(100, 20);
            this.txtIdPedido.TabIndex = 32;
            this.txtIdPedido.TabStop = false;
            // 
            // lblIdPedido
            // 
            this.lblIdPedido.AutoSize = true;
            this.lblIdPedido.Location = new System.Drawing.Point(8, 15);
            this.lblIdPedido.Name = "lblIdPedido";
            this.lblIdPedido.Size = new System.Drawing.Size(58, 13);
            this.lblIdPedido.TabIndex = 31;
            this.lblIdPedido.Text = "Id. Pedido:";
            // 
            // grpTotais
            // 
            this.grpTotais.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTotais.Controls.Add(this.txeDiferenca);
            this.grpTotais.Controls.Add(this.txeVendaTotal);
            this.grpTotais.Controls.Add(this.txeVenda);
            this.grpTotais.Controls.Add(this.txeCompra);
            this.grpTotais.Controls.Add(this.groupBox2);
            this.grpTotais.Controls.Add(this.groupBox1);
            this.grpTotais.Controls.Add(this.lblDiferenca);
            this.grpTotais.Controls.Add(this.lblVendaTotal);
            this.grpTotais.Controls.Add(this.txtPares);
            this.grpTotais.Controls.Add(this.lblPares);
            this.grpTotais.Controls.Add(this.txtCaixas);
            this.grpTotais.Controls.Add(this.lblCaixas);
            this.grpTotais.Controls.Add(this.lblVenda);
            this.grpTotais.Controls.Add(this.lblCompra);
            this.grpTotais.Location = new System.Drawing.Point(5, 438);
            this.grpTotais.Name = "grpTotais";
            this.grpTotais.Size = new System.Drawing.Size(997, 77);
            this.grpTotais.TabIndex = 13;
            this.grpTotais.TabStop = false;
            this.grpTotais.Text = "Totais";
            // 
            // txeDiferenca
            // 
            this.txeDiferenca.Location = new System.Drawing.Point(896, 34);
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
            this.txeDiferenca.TabIndex = 45;
            // 
            // txeVendaTotal
            // 
            this.txeVendaTotal.Location = new System.Drawing.Point(709, 34);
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
            this.txeVendaTotal.TabIndex = 44;
            // 
            // txeVenda
            // 
            this.txeVenda.Location = new System.Drawing.Point(253, 34);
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
            this.txeVenda.TabIndex = 42;
            // 
            // txeCompra
            // 
            this.txeCompra.Location = new System.Drawing.Point(802, 34);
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
            this.txeCompra.TabIndex = 41;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cleDesconto);
            this.groupBox2.Controls.Add(this.cboTipoDesconto);
            this.groupBox2.Location = new System.Drawing.Point(527, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(177, 52);
            this.groupBox2.TabIndex = 40;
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cleAcrescimo);
            this.groupBox1.Controls.Add(this.cboTipoAcrescimo);
            this.groupBox1.Location = new System.Drawing.Point(347, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(175, 52);
            this.groupBox1.TabIndex = 39;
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
            // lblDiferenca
            // 
            this.lblDiferenca.AutoSize = true;
            this.lblDiferenca.Location = new System.Drawing.Point(893, 15);
            this.lblDiferenca.Name = "lblDiferenca";
            this.lblDiferenca.Size = new System.Drawing.Size(56, 13);
            this.lblDiferenca.TabIndex = 27;
            this.lblDiferenca.Text = "Diferença:";
            this.toolTip.SetToolTip(this.lblDiferenca, "Diferença entre preço de compra e preço de venda líquido do pedido.");
            // 
            // lblVendaTotal
            // 
            this.lblVendaTotal.AutoSize = true;
            this.lblVendaTotal.Location = new System.Drawing.Point(706, 15);
            this.lblVendaTotal.Name = "lblVendaTotal";
            this.lblVendaTotal.Size = new System.Drawing.Size(68, 13);
            this.lblVendaTotal.TabIndex = 25;
            this.lblVendaTotal.Text = "Venda Total:";
            // 
            // txtPares
            // 
            this.txtPares.Location = new System.Drawing.Point(147, 36);
            this.txtPares.Name = "txtPares";
            this.txtPares.ReadOnly = true;
            this.txtPares.Size = new System.Drawing.Size(61, 20);
            this.txtPares.TabIndex = 24;
            this.txtPares.TabStop = false;
            // 
            // lblPares
            // 
            this.lblPares.AutoSize = true;
            this.lblPares.Location = new System.Drawing.Point(214, 38);
            this.lblPares.Name = "lblPares";
            this.lblPares.Size = new System.Drawing.Size(33, 13);
            this.lblPares.TabIndex = 23;
            this.lblPares.Text = "pares";
            // 
            // txtCaixas
            // 
            this.txtCaixas.Location = new System.Drawing.Point(9, 36);
            this.txtCaixas.Name = "txtCaixas";
            this.txtCaixas.ReadOnly = true;
            this.txtCaixas.Size = new System.Drawing.Size(60, 20);
            this.txtCaixas.TabIndex = 22;
            this.txtCaixas.TabStop = false;
            // 
            // lblCaixas
            // 
            this.lblCaixas.AutoSize = true;
            this.lblCaixas.Location = new System.Drawing.Point(75, 38);
            this.lblCaixas.Name = "lblCaixas";
            this.lblCaixas.Size = new System.Drawing.Size(66, 13);
            this.lblCaixas.TabIndex = 21;
            this.lblCaixas.Text = "caixa(s) com";
            // 
            // lblVenda
            // 
            this.lblVenda.AutoSize = true;
            this.lblVenda.Location = new System.Drawing.Point(250, 15);
            this.lblVenda.Name = "lblVenda";
            this.lblVenda.Size = new System.Drawing.Size(41, 13);
            this.lblVenda.TabIndex = 15;
            this.lblVenda.Text = "Venda:";
            // 
            // lblCompra
            // 
            this.lblCompra.AutoSize = true;
            this.lblCompra.Location = new System.Drawing.Point(799, 15);
            this.lblCompra.Name = "lblCompra";
            this.lblCompra.Size = new System.Drawing.Size(46, 13);
            this.lblCompra.TabIndex = 13;
            this.lblCompra.Text = "Compra:";
            // 
            // lblValorUnitario
            // 
            this.lblValorUnitario.AutoSize = true;
            this.lblValorUnitario.Location = new System.Drawing.Point(515, 55);
            this.lblValorUnitario.Name = "lblValorUnitario";
            this.lblValorUnitario.Size = new System.Drawing.Size(73, 13);
            this.lblValorUnitario.TabIndex = 11;
            this.lblValorUnitario.Text = "Valor Unitário:";
            // 
            // txtFornecedor
            // 
            this.txtFornecedor.Location = new System.Drawing.Point(282, 71);
            this.txtFornecedor.Name = "txtFornecedor";
            this.txtFornecedor.ReadOnly = true;
            this.txtFornecedor.Size = new System.Drawing.Size(230, 20);
            this.txtFornecedor.TabIndex = 10;
            this.txtFornecedor.TabStop = false;
            // 
            // lblFornecedor
            // 
            this.lblFornecedor.AutoSize = true;
            this.lblFornecedor.Location = new System.Drawing.Point(279, 55);
            this.lblFornecedor.Name = "lblFornecedor";
            this.lblFornecedor.Size = new System.Drawing.Size(64, 13);
            this.lblFornecedor.TabIndex = 9;
            this.lblFornecedor.Text = "Fornecedor:";
            // 
            // txtCodigoProduto
            // 
            this.txtCodigoProduto.Location = new System.Drawing.Point(11, 71);
            this.txtCodigoProduto.Name = "txtCodigoProduto";
            this.txtCodigoProduto.ReadOnly = true;
            this.txtCodigoProduto.Size = new System.Drawing.Size(100, 20);
            this.txtCodigoProduto.TabIndex = 8;
            this.txtCodigoProduto.TabStop = false;
            // 
            // lblCodigoProduto
            // 
            this.lblCodigoProduto.AutoSize = true;
            this.lblCodigoProduto.Location = new System.Drawing.Point(8, 54);
            this.lblCodigoProduto.Name = "lblCodigoProduto";
            this.lblCodigoProduto.Size = new System.Drawing.Size(72, 13);
            this.lblCodigoProduto.TabIndex = 7;
            this.lblCodigoProduto.Text = "Cód. Produto:";
            // 
            // txtMarca
            // 
            this.txtMarca.Location = new System.Drawing.Point(117, 71);
            this.txtMarca.Name = "txtMarca";
            this.txtMarca.ReadOnly = true;
            this.txtMarca.Size = new System.Drawing.Size(159, 20);
            this.txtMarca.TabIndex = 6;
            this.txtMarca.TabStop = false;
            // 
            // lblMarca
            // 
            this.lblMarca.AutoSize = true;
            this.lblMarca.Location = new System.Drawing.Point(114, 55);
            this.lblMarca.Name = "lblMarca";
            this.lblMarca.Size = new System.Drawing.Size(40, 13);
            this.lblMarca.TabIndex = 5;
            this.lblMarca.Text = "Marca:";
            // 
            // txtCliente
            // 
            this.txtCliente.Location = new System.Drawing.Point(223, 31);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.ReadOnly = true;
            this.txtCliente.Size = new System.Drawing.Size(290, 20);
            this.txtCliente.TabIndex = 4;
            this.txtCliente.TabStop = false;
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.Location = new System.Drawing.Point(220, 15);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(42, 13);
            this.lblCliente.TabIndex = 3;
            this.lblCliente.Text = "Cliente:";
            // 
            // txtNumeroPedido
            // 
            this.txtNumeroPedido.Location = new System.Drawing.Point(117, 31);
            this.txtNumeroPedido.Name = "txtNumeroPedido";
            this.txtNumeroPedido.ReadOnly = true;
            this.txtNumeroPedido.Size = new System.Drawing.Size(100, 20);
            this.txtNumeroPedido.TabIndex = 2;
            this.txtNumeroPedido.TabStop = false;
            // 
            // lblNumeroPedido
            // 
            this.lblNumeroPedido.AutoSize = true;
            this.lblNumeroPedido.Location = new System.Drawing.Point(114, 15);
            this.lblNumeroPedido.Name = "lblNumeroPedido";
            this.lblNumeroPedido.Size = new System.Drawing.Size(58, 13);
            this.lblNumeroPedido.TabIndex = 1;
            this.lblNumeroPedido.Text = "Nº Pedido:";
            // 
            // gridItens
            // 
            this.gridItens.DataSource = this.iRepresentacaoItemPedidoBindingSource;
            this.gridItens.EmbeddedNavigator.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridItens.EmbeddedNavigator.Appearance.Options.UseBackColor = true;
            this.gridItens.EmbeddedNavigator.Buttons.Edit.Hint = "Editar";
            this.gridItens.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridItens_EmbeddedNavigator_ButtonClick);
            this.gridItens.Location = new System.Drawing.Point(8, 97);
            this.gridItens.MainView = this.gridViewItens;
            this.gridItens.Name = "gridItens";
            this.gridItens.Size = new System.Drawing.Size(997, 335);
            this.gridItens.TabIndex = 29;
            this.gridItens.UseEmbeddedNavigator = true;
            this.gridItens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewItens});
            this.gridItens.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gridItens_ProcessGridKey);
            // 
            // iRepresentacaoItemPedidoBindingSource
            // 
            this.iRepresentacaoItemPedidoBindingSource.AllowNew = true;
            this.iRepresentacaoItemPedidoBindingSource.DataSource = typeof(IRepresentacaoItemPedidoNaTelaPedido);
            this.iRepresentacaoItemPedidoBindingSource.AddingNew += new System.ComponentModel.AddingNewEventHandler(this.iRepresentacaoItemPedidoBindingSource_AddingNew);
            this.iRepresentacaoItemPedidoBindingSource.CurrentChanged += new System.EventHandler(this.iRepresentacaoItemPedidoBindingSource_CurrentChanged);
            // 
            // gridViewItens
            // 
            this.gridViewItens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colReferenciaProdutoGrid,
            this.colCodigoProdutoGrid,
            this.colDescricaoProdutoGrid,
            this.colCorGrid,
            this.colQuantidadesGrid,
            this.colSituacaoGrid,
            this.colIdNotaFiscalGrid,
            this.colNumeroNotaFiscalGrid,
            this.colCaixaGrid,
            this.colParesPorCaixaGrid,
            this.colPrecoUnitarioVendaGrid,
            this.colDescontoPrecoUnitarioVendaGrid,
            this.colTipoDescontoPrecoUnitarioVendaGrid,
            this.colAcrescimoPrecoUnitarioVendaGrid,
            this.colTipoAcrescimoPrecoUnitarioVendaGrid,
            this.colPrecoUnitarioVendaLiquidoGrid,
            this.colPrecoUnitarioCompraGrid,
            this.colDescontoPrecoUnitarioCompraGrid,
            this.colTipoDescontoPrecoUnitarioCompraGrid,
            this.colAcrescimoPrecoUnitarioCompraGrid,
            this.colTipoAcrescimoPrecoUnitarioCompraGrid,
            this.colPrecoUnitarioCompraLiquidoGrid,
            this.colDataPrevisaoEntregaGrid,
            this.colDataColetaGrid,
            this.colImpressoGrid,
            this.colObservacoesGrid,
            this.colTotalCaixasGrid,
            this.colValorVendaTotalGrid,
            this.colValorCompraTotalGrid});
            this.gridViewItens.GridControl = this.gridItens;
            this.gridViewItens.Name = "gridViewItens";
            this.gridViewItens.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.gridViewItens.OptionsCustomization.AllowFilter = false;
            this.gridViewItens.OptionsCustomization.AllowGroup = false;
            this.gridViewItens.OptionsLayout.StoreDataSettings = false;
            this.gridViewItens.OptionsView.ColumnAutoWidth = false;
            this.gridViewItens.OptionsView.ShowGroupPanel = false;
            this.gridViewItens.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridViewItens_ShowGridMenu);
            this.gridViewItens.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewItens_ShowingEditor);
            this.gridViewItens.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridViewItens_InitNewRow);
            this.gridViewItens.HiddenEditor += new System.EventHandler(this.gridViewItens_HiddenEditor);
            this.gridViewItens.ShownEditor += new System.EventHandler(this.gridViewItens_ShownEditor);
            this.gridViewItens.RowCountChanged += new System.EventHandler(this.gridViewItens_RowCountChanged);
            // 
            // colReferenciaProdutoGrid
            // 
            this.colReferenciaProdutoGrid.Caption = "Referência";
            this.colReferenciaProdutoGrid.FieldName = "CodigoProdutoGrid";
            this.colReferenciaProdutoGrid.Name = "colReferenciaProdutoGrid";
            this.colReferenciaProdutoGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colReferenciaProdutoGrid.OptionsFilter.AllowFilter = false;
            this.colReferenciaProdutoGrid.Visible = true;
            this.colReferenciaProdutoGrid.VisibleIndex = 0;
            this.colReferenciaProdutoGrid.Width = 90;
            // 
            // colCodigoProdutoGrid
            // 
            this.colCodigoProdutoGrid.Caption = "Código do Produto";
            this.colCodigoProdutoGrid.FieldName = "CodigoProdutoGrid";
            this.colCodigoProdutoGrid.Name = "colCodigoProdutoGrid";
            this.colCodigoProdutoGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colCodigoProdutoGrid.OptionsFilter.AllowFilter = false;
            this.colCodigoProdutoGrid.Visible = true;
            this.colCodigoProdutoGrid.VisibleIndex = 1;
            this.colCodigoProdutoGrid.Width = 150;
            // 
            // colDescricaoProdutoGrid
            // 
            this.colDescricaoProdutoGrid.Caption = "Descrição do Produto";
            this.colDescricaoProdutoGrid.FieldName = "DescricaoProdutoGrid";
            this.colDescricaoProdutoGrid.Name = "colDescricaoProdutoGrid";
            this.colDescricaoProdutoGrid.OptionsColumn.AllowEdit = false;
            this.colDescricaoProdutoGrid.OptionsColumn.AllowFocus = false;
            this.colDescricaoProdutoGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDescricaoProdutoGrid.OptionsFilter.AllowFilter = false;
            this.colDescricaoProdutoGrid.Visible = true;
            this.colDescricaoProdutoGrid.VisibleIndex = 2;
            this.colDescricaoProdutoGrid.Width = 250;
            // 
            // colCorGrid
            // 
            this.colCorGrid.Caption = "Cor";
            this.colCorGrid.FieldName = "CorGrid";
            this.colCorGrid.Name = "colCorGrid";
            this.colCorGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colCorGrid.OptionsFilter.AllowFilter = false;
            this.colCorGrid.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "CorGrid", "", "<Null>")});
            this.colCorGrid.Visible = true;
            this.colCorGrid.VisibleIndex = 3;
            this.colCorGrid.Width = 164;
            // 
            // colQuantidadesGrid
            // 
            this.colQuantidadesGrid.Caption = "Quantidades";
            this.colQuantidadesGrid.FieldName = "QuantidadesGrid";
            this.colQuantidadesGrid.Name = "colQuantidadesGrid";
            this.colQuantidadesGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colQuantidadesGrid.OptionsFilter.AllowFilter = false;
            this.colQuantidadesGrid.Visible = true;
            this.colQuantidadesGrid.VisibleIndex = 4;
            this.colQuantidadesGrid.Width = 175;
            // 
            // colSituacaoGrid
            // 
            this.colSituacaoGrid.Caption = "Situação";
            this.colSituacaoGrid.FieldName = "SituacaoGrid";
            this.colSituacaoGrid.Name = "colSituacaoGrid";
            this.colSituacaoGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colSituacaoGrid.OptionsFilter.AllowFilter = false;
            this.colSituacaoGrid.Visible = true;
            this.colSituacaoGrid.VisibleIndex = 5;
            this.colSituacaoGrid.Width = 145;
            // 
            // colIdNotaFiscalGrid
            // 
            this.colIdNotaFiscalGrid.Caption = "Id. Nota Fiscal";
            this.colIdNotaFiscalGrid.FieldName = "IdNotaFiscalGrid";
            this.colIdNotaFiscalGrid.Name = "colIdNotaFiscalGrid";
            this.colIdNotaFiscalGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colIdNotaFiscalGrid.OptionsFilter.AllowFilter = false;
            this.colIdNotaFiscalGrid.Visible = true;
            this.colIdNotaFiscalGrid.VisibleIndex = 6;
            this.colIdNotaFiscalGrid.Width = 96;
            // 
            // colNumeroNotaFiscalGrid
            // 
            this.colNumeroNotaFiscalGrid.Caption = "Número Nota Fiscal";
            this.colNumeroNotaFiscalGrid.FieldName = "NumeroNotaFiscalGrid";
            this.colNumeroNotaFiscalGrid.Name = "colNumeroNotaFiscalGrid";
            this.colNumeroNotaFiscalGrid.OptionsColumn.AllowEdit = false;
            this.colNumeroNotaFiscalGrid.OptionsColumn.AllowFocus = false;
            this.colNumeroNotaFiscalGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colNumeroNotaFiscalGrid.OptionsFilter.AllowFilter = false;
            this.colNumeroNotaFiscalGrid.Visible = true;
            this.colNumeroNotaFiscalGrid.VisibleIndex = 7;
            this.colNumeroNotaFiscalGrid.Width = 116;
            // 
            // colCaixaGrid
            // 
            this.colCaixaGrid.Caption = "Caixa";
            this.colCaixaGrid.FieldName = "CaixaGrid";
            this.colCaixaGrid.Name = "colCaixaGrid";
            this.colCaixaGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colCaixaGrid.OptionsFilter.AllowFilter = false;
            this.colCaixaGrid.Visible = true;
            this.colCaixaGrid.VisibleIndex = 8;
            // 
            // colParesPorCaixaGrid
            // 
            this.colParesPorCaixaGrid.Caption = "Pares por Caixa";
            this.colParesPorCaixaGrid.FieldName = "ParesPorCaixaGrid";
            this.colParesPorCaixaGrid.Name = "colParesPorCaixaGrid";
            this.colParesPorCaixaGrid.OptionsColumn.AllowEdit = false;
            this.colParesPorCaixaGrid.OptionsColumn.AllowFocus = false;
            this.colParesPorCaixaGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colParesPorCaixaGrid.OptionsFilter.AllowFilter = false;
            this.colParesPorCaixaGrid.Visible = true;
            this.colParesPorCaixaGrid.VisibleIndex = 9;
            this.colParesPorCaixaGrid.Width = 150;
            // 
            // colPrecoUnitarioVendaGrid
            // 
            this.colPrecoUnitarioVendaGrid.Caption = "Preço Venda";
            this.colPrecoUnitarioVendaGrid.FieldName = "PrecoUnitarioVendaGrid";
            this.colPrecoUnitarioVendaGrid.Name = "colPrecoUnitarioVendaGrid";
            this.colPrecoUnitarioVendaGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colPrecoUnitarioVendaGrid.OptionsFilter.AllowFilter = false;
            this.colPrecoUnitarioVendaGrid.Visible = true;
            this.colPrecoUnitarioVendaGrid.VisibleIndex = 10;
            this.colPrecoUnitarioVendaGrid.Width = 100;
            // 
            // colDescontoPrecoUnitarioVendaGrid
            // 
            this.colDescontoPrecoUnitarioVendaGrid.Caption = "Desconto Preço Venda";
            this.colDescontoPrecoUnitarioVendaGrid.FieldName = "DescontoPrecoUnitarioVendaGrid";
            this.colDescontoPrecoUnitarioVendaGrid.Name = "colDescontoPrecoUnitarioVendaGrid";
            this.colDescontoPrecoUnitarioVendaGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDescontoPrecoUnitarioVendaGrid.OptionsFilter.AllowFilter = false;
            this.colDescontoPrecoUnitarioVendaGrid.Visible = true;
            this.colDescontoPrecoUnitarioVendaGrid.VisibleIndex = 11;
            this.colDescontoPrecoUnitarioVendaGrid.Width = 150;
            // 
            // colTipoDescontoPrecoUnitarioVendaGrid
            // 
            this.colTipoDescontoPrecoUnitarioVendaGrid.Caption = "Tipo Desconto Venda";
            this.colTipoDescontoPrecoUnitarioVendaGrid.FieldName = "TipoDescontoPrecoUnitarioVendaGrid";
            this.colTipoDescontoPrecoUnitarioVendaGrid.Name = "colTipoDescontoPrecoUnitarioVendaGrid";
            this.colTipoDescontoPrecoUnitarioVendaGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colTipoDescontoPrecoUnitarioVendaGrid.OptionsFilter.AllowFilter = false;
            this.colTipoDescontoPrecoUnitarioVendaGrid.Visible = true;
            this.colTipoDescontoPrecoUnitarioVendaGrid.VisibleIndex = 12;
            this.colTipoDescontoPrecoUnitarioVendaGrid.Width = 150;
            // 
            // colAcrescimoPrecoUnitarioVendaGrid
            // 
            this.colAcrescimoPrecoUnitarioVendaGrid.Caption = "Acréscimo Preço Venda";
            this.colAcrescimoPrecoUnitarioVendaGrid.FieldName = "AcrescimoPrecoUnitarioVendaGrid";
            this.colAcrescimoPrecoUnitarioVendaGrid.Name = "colAcrescimoPrecoUnitarioVendaGrid";
            this.colAcrescimoPrecoUnitarioVendaGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAcrescimoPrecoUnitarioVendaGrid.OptionsFilter.AllowFilter = false;
            this.colAcrescimoPrecoUnitarioVendaGrid.Visible = true;
            this.colAcrescimoPrecoUnitarioVendaGrid.VisibleIndex = 13;
            this.colAcrescimoPrecoUnitarioVendaGrid.Width = 150;
            // 
            // colTipoAcrescimoPrecoUnitarioVendaGrid
            // 
            this.colTipoAcrescimoPrecoUnitarioVendaGrid.Caption = "Tipo Acréscimo Venda";
            this.colTipoAcrescimoPrecoUnitarioVendaGrid.FieldName = "TipoAcrescimoPrecoUnitarioVendaGrid";
            this.colTipoAcrescimoPrecoUnitarioVendaGrid.Name = "colTipoAcrescimoPrecoUnitarioVendaGrid";
            this.colTipoAcrescimoPrecoUnitarioVendaGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colTipoAcrescimoPrecoUnitarioVendaGrid.OptionsFilter.AllowFilter = false;
            this.colTipoAcrescimoPrecoUnitarioVendaGrid.Visible = true;
            this.colTipoAcrescimoPrecoUnitarioVendaGrid.VisibleIndex = 14;
            this.colTipoAcrescimoPrecoUnitarioVendaGrid.Width = 150;
            // 
            // colPrecoUnitarioVendaLiquidoGrid
            // 
            this.colPrecoUnitarioVendaLiquidoGrid.Caption = "Preço Venda Líquido";
            this.colPrecoUnitarioVendaLiquidoGrid.FieldName = "PrecoUnitarioVendaLiquidoGrid";
            this.colPrecoUnitarioVendaLiquidoGrid.Name = "colPrecoUnitarioVendaLiquidoGrid";
            this.colPrecoUnitarioVendaLiquidoGrid.OptionsColumn.AllowEdit = false;
            this.colPrecoUnitarioVendaLiquidoGrid.OptionsColumn.AllowFocus = false;
            this.colPrecoUnitarioVendaLiquidoGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colPrecoUnitarioVendaLiquidoGrid.OptionsFilter.AllowFilter = false;
            this.colPrecoUnitarioVendaLiquidoGrid.Visible = true;
            this.colPrecoUnitarioVendaLiquidoGrid.VisibleIndex = 15;
            this.colPrecoUnitarioVendaLiquidoGrid.Width = 120;
            // 
            // colPrecoUnitarioCompraGrid
            // 
            this.colPrecoUnitarioCompraGrid.Caption = "Preço Compra";
            this.colPrecoUnitarioCompraGrid.FieldName = "PrecoUnitarioCompraGrid";
            this.colPrecoUnitarioCompraGrid.Name = "colPrecoUnitarioCompraGrid";
            this.colPrecoUnitarioCompraGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colPrecoUnitarioCompraGrid.OptionsFilter.AllowFilter = false;
            this.colPrecoUnitarioCompraGrid.Visible = true;
            this.colPrecoUnitarioCompraGrid.VisibleIndex = 16;
            this.colPrecoUnitarioCompraGrid.Width = 100;
            // 
            // colDescontoPrecoUnitarioCompraGrid
            // 
            this.colDescontoPrecoUnitarioCompraGrid.Caption = "Desconto Preço Compra";
            this.colDescontoPrecoUnitarioCompraGrid.FieldName = "DescontoPrecoUnitarioCompraGrid";
            this.colDescontoPrecoUnitarioCompraGrid.Name = "colDescontoPrecoUnitarioCompraGrid";
            this.colDescontoPrecoUnitarioCompraGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDescontoPrecoUnitarioCompraGrid.OptionsFilter.AllowFilter = false;
            this.colDescontoPrecoUnitarioCompraGrid.Visible = true;
            this.colDescontoPrecoUnitarioCompraGrid.VisibleIndex = 17;
            this.colDescontoPrecoUnitarioCompraGrid.Width = 150;
            // 
            // colTipoDescontoPrecoUnitarioCompraGrid
            // 
            this.colTipoDescontoPrecoUnitarioCompraGrid.Caption = "Tipo Desconto Compra";
            this.colTipoDescontoPrecoUnitarioCompraGrid.FieldName = "TipoDescontoPrecoUnitarioCompraGrid";
            this.colTipoDescontoPrecoUnitarioCompraGrid.Name = "colTipoDescontoPrecoUnitarioCompraGrid";
            this.colTipoDescontoPrecoUnitarioCompraGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colTipoDescontoPrecoUnitarioCompraGrid.OptionsFilter.AllowFilter = false;
            this.colTipoDescontoPrecoUnitarioCompraGrid.Visible = true;
            this.colTipoDescontoPrecoUnitarioCompraGrid.VisibleIndex = 18;
            this.colTipoDescontoPrecoUnitarioCompraGrid.Width = 150;
            // 
            // colAcrescimoPrecoUnitarioCompraGrid
            // 
            this.colAcrescimoPrecoUnitarioCompraGrid.Caption = "Acréscimo Preço Compra";
            this.colAcrescimoPrecoUnitarioCompraGrid.FieldName = "AcrescimoPrecoUnitarioCompraGrid";
            this.colAcrescimoPrecoUnitarioCompraGrid.Name = "colAcrescimoPrecoUnitarioCompraGrid";
            this.colAcrescimoPrecoUnitarioCompraGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAcrescimoPrecoUnitarioCompraGrid.OptionsFilter.AllowFilter = false;
            this.colAcrescimoPrecoUnitarioCompraGrid.Visible = true;
            this.colAcrescimoPrecoUnitarioCompraGrid.VisibleIndex = 19;
            this.colAcrescimoPrecoUnitarioCompraGrid.Width = 150;
            // 
            // colTipoAcrescimoPrecoUnitarioCompraGrid
            // 
            this.colTipoAcrescimoPrecoUnitarioCompraGrid.Caption = "Tipo Acréscimo Compra";
            this.colTipoAcrescimoPrecoUnitarioCompraGrid.FieldName = "TipoAcrescimoPrecoUnitarioCompraGrid";
            this.colTipoAcrescimoPrecoUnitarioCompraGrid.Name = "colTipoAcrescimoPrecoUnitarioCompraGrid";
            this.colTipoAcrescimoPrecoUnitarioCompraGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colTipoAcrescimoPrecoUnitarioCompraGrid.OptionsFilter.AllowFilter = false;
            this.colTipoAcrescimoPrecoUnitarioCompraGrid.Visible = true;
            this.colTipoAcrescimoPrecoUnitarioCompraGrid.VisibleIndex = 20;
            this.colTipoAcrescimoPrecoUnitarioCompraGrid.Width = 150;
            // 
            // colPrecoUnitarioCompraLiquidoGrid
            // 
            this.colPrecoUnitarioCompraLiquidoGrid.Caption = "Preço Compra Líquido";
            this.colPrecoUnitarioCompraLiquidoGrid.FieldName = "PrecoUnitarioCompraLiquidoGrid";
            this.colPrecoUnitarioCompraLiquidoGrid.Name = "colPrecoUnitarioCompraLiquidoGrid";
            this.colPrecoUnitarioCompraLiquidoGrid.OptionsColumn.AllowEdit = false;
            this.colPrecoUnitarioCompraLiquidoGrid.OptionsColumn.AllowFocus = false;
            this.colPrecoUnitarioCompraLiquidoGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colPrecoUnitarioCompraLiquidoGrid.OptionsFilter.AllowFilter = false;
            this.colPrecoUnitarioCompraLiquidoGrid.Visible = true;
            this.colPrecoUnitarioCompraLiquidoGrid.VisibleIndex = 21;
            this.colPrecoUnitarioCompraLiquidoGrid.Width = 120;
            // 
            // colDataPrevisaoEntregaGrid
            // 
            this.colDataPrevisaoEntregaGrid.Caption = "Previsão de Entrega";
            this.colDataPrevisaoEntregaGrid.FieldName = "DataPrevisaoEntregaGrid";
            this.colDataPrevisaoEntregaGrid.Name = "colDataPrevisaoEntregaGrid";
            this.colDataPrevisaoEntregaGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDataPrevisaoEntregaGrid.OptionsFilter.AllowFilter = false;
            this.colDataPrevisaoEntregaGrid.Visible = true;
            this.colDataPrevisaoEntregaGrid.VisibleIndex = 22;
            this.colDataPrevisaoEntregaGrid.Width = 130;
            // 
            // colDataColetaGrid
            // 
            this.colDataColetaGrid.Caption = "Coleta";
            this.colDataColetaGrid.FieldName = "DataColetaGrid";
            this.colDataColetaGrid.Name = "colDataColetaGrid";
            this.colDataColetaGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDataColetaGrid.OptionsFilter.AllowFilter = false;
            this.colDataColetaGrid.Visible = true;
            this.colDataColetaGrid.VisibleIndex = 23;
            this.colDataColetaGrid.Width = 130;
            // 
            // colImpressoGrid
            // 
            this.colImpressoGrid.Caption = "Impresso";
            this.colImpressoGrid.FieldName = "ImpressoGrid";
            this.colImpressoGrid.Name = "colImpressoGrid";
            this.colImpressoGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colImpressoGrid.OptionsFilter.AllowFilter = false;
            this.colImpressoGrid.Visible = true;
            this.colImpressoGrid.VisibleIndex = 24;
            // 
            // colObservacoesGrid
            // 
            this.colObservacoesGrid.Caption = "Observações";
            this.colObservacoesGrid.FieldName = "ObservacoesGrid";
            this.colObservacoesGrid.Name = "colObservacoesGrid";
            this.colObservacoesGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colObservacoesGrid.OptionsFilter.AllowFilter = false;
            this.colObservacoesGrid.Visible = true;
            this.colObservacoesGrid.VisibleIndex = 25;
            this.colObservacoesGrid.Width = 100;
            // 
            // colTotalCaixasGrid
            // 
            this.colTotalCaixasGrid.Caption = "Total de Caixas";
            this.colTotalCaixasGrid.FieldName = "TotalCaixasGrid";
            this.colTotalCaixasGrid.Name = "colTotalCaixasGrid";
            this.colTotalCaixasGrid.OptionsColumn.AllowEdit = false;
            this.colTotalCaixasGrid.OptionsColumn.AllowFocus = false;
            this.colTotalCaixasGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colTotalCaixasGrid.OptionsFilter.AllowFilter = false;
            this.colTotalCaixasGrid.Visible = true;
            this.colTotalCaixasGrid.VisibleIndex = 26;
            this.colTotalCaixasGrid.Width = 150;
            // 
            // colValorVendaTotalGrid
            // 
            this.colValorVendaTotalGrid.Caption = "Total Venda";
            this.colValorVendaTotalGrid.FieldName = "ValorVendaTotalGrid";
            this.colValorVendaTotalGrid.Name = "colValorVendaTotalGrid";
            this.colValorVendaTotalGrid.OptionsColumn.AllowEdit = false;
            this.colValorVendaTotalGrid.OptionsColumn.AllowFocus = false;
            this.colValorVendaTotalGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colValorVendaTotalGrid.OptionsFilter.AllowFilter = false;
            this.colValorVendaTotalGrid.Visible = true;
            this.colValorVendaTotalGrid.VisibleIndex = 27;
            this.colValorVendaTotalGrid.Width = 150;
            // 
            // colValorCompraTotalGrid
            // 
            this.colValorCompraTotalGrid.Caption = "Total Compra";
            this.colValorCompraTotalGrid.FieldName = "ValorCompraTotalGrid";
            this.colValorCompraTotalGrid.Name = "colValorCompraTotalGrid";
            this.colValorCompraTotalGrid.OptionsColumn.AllowEdit = false;
            this.colValorCompraTotalGrid.OptionsColumn.AllowFocus = false;
            this.colValorCompraTotalGrid.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colValorCompraTotalGrid.OptionsFilter.AllowFilter = false;
            this.colValorCompraTotalGrid.Visible = true;
            this.colValorCompraTotalGrid.VisibleIndex = 28;
            this.colValorCompraTotalGrid.Width = 150;
            // 
            // bsProdutoGradeSimples
            // 
            this.bsProdutoGradeSimples.AllowNew = false;
            this.bsProdutoGradeSimples.DataSource = typeof(IServicoGrade);
            // 
            // barra
            // 
            this.barra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.barra.AutoSize = true;
            this.barra.Estado = null;
            this.barra.Location = new System.Drawing.Point(0, -3);
            this.barra.Name = "barra";
            this.barra.Size = new System.Drawing.Size(1018, 48);
            this.barra.TabIndex = 16;
            this.barra.TabStop = false;
            this.barra.Load += new System.EventHandler(this.barra_Load);
            // 
            // btnConfiguracoes
            // 
            this.btnConfiguracoes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfiguracoes.Image = ((System.Drawing.Image)(resources.GetObject("btnConfiguracoes.Image")));
            this.btnConfiguracoes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfiguracoes.Location = new System.Drawing.Point(973, 14);
            this.btnConfiguracoes.Name = "btnConfiguracoes";
            this.btnConfiguracoes.Size = new System.Drawing.Size(31, 31);
            this.btnConfiguracoes.TabIndex = 55;
            this.btnConfiguracoes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnConfiguracoes, "Configurações");
            this.btnConfiguracoes.UseVisualStyleBackColor = true;
            this.btnConfiguracoes.Visible = false;
            this.btnConfiguracoes.Click += new System.EventHandler(this.btnConfiguracoes_Click);
            // 
            // TelaPedido
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1016, 629);
            this.Controls.Add(this.btnConfiguracoes);
            this.Controls.Add(this.barra);
            this.Controls.Add(this.tabControl);
            this.Enter2Tab = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1024, 600);
            this.Name = "TelaPedido";
            this.Text = " :: Pedidos";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TelaPedido_FormClosing);
            this.Load += new System.EventHandler(this.TelaPedido_Load);
            this.tabControl.ResumeLayout(false);
            this.tabDadosBasicos.ResumeLayout(false);
            this.tabDadosBasicos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataSaida.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataSaida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataColeta.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataColeta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePrevisaoEntrega.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePrevisaoEntrega.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataPedido.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataPedido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataCadastro.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataCadastro.Properties)).EndInit();
            this.grpCliente.ResumeLayout(false);
            this.grpCliente.PerformLayout();
            this.grpAcompanhamento.ResumeLayout(false);
            this.grpAcompanhamento.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataUltimaMudancaSituacao.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataUltimaMudancaSituacao.Properties)).EndInit();
            this.tabItens.ResumeLayout(false);
            this.tabItens.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeValorUnitario.Properties)).EndInit();
            this.grpTotais.ResumeLayout(false);
            this.grpTotais.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeDiferenca.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeVendaTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeVenda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeCompra.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cleDesconto.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cleAcrescimo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iRepresentacaoItemPedidoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProdutoGradeSimples)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TabControl tabControl;
        private TabPage tabDadosBasicos;
        private TabPage tabItens;
        private BarraFerramentas barra;
        private TextBox txtId;
        private Label lblId;
        private TextBox txtEndereco;
        private Label lblEndereco;
        private TextBox txtBairro;
        private Label lblBairro;
        private Label lblObservacao;
        private GroupBox grpAcompanhamento;
        private TextBox txtRespFaturamento;
        private Label lblRespFaturamento;
        private ComboBox cboSituacao;
        private Label lblSituacao;
        private Button btnPesquisaResponsavel;
        private Label lblResponsavel;
        private GroupBox grpCliente;
        private TextBox txtNomeCliente;
        private TextBox txtCidade;
        private Label lblCidade;
        private Button btnPesquisaCliente;
        private TextBox txtUF;
        private Label lblUF;
        private TextBox txtCodigoCliente;
        private TextBox txtCodigoVendedor;
        private Button btnPesquisaVendedor;
        private TextBox txtNomeVendedor;
        private Label lblVendedor;
        private DateEdit dteDataPedido;
        private Label lblDataPedido;
        private ComboBox cboTipoPedido;
        private Label lblTipoPedido;
        private DateEdit dtePrevisaoEntrega;
        private Label lblPrevisaoEntrega;
        private Label lblDataCadastro;
        private DateEdit dteDataCadastro;
        private DateEdit dteDataSaida;
        private Label lblDataSaida;
        private TextBox txtNumeroColeta;
        private Label lblNumeroColeta;
        private DateEdit dteDataColeta;
        private Label lblDataColeta;
        private TextBox txtNumero;
        private Label lblNumero;
        private TextBox txtCodigoProduto;
        private Label lblCodigoProduto;
        private TextBox txtMarca;
        private Label lblMarca;
        private TextBox txtCliente;
        private Label lblCliente;
        private TextBox txtNumeroPedido;
        private Label lblNumeroPedido;
        private TextBox txtFornecedor;
        private Label lblFornecedor;
        private GroupBox grpTotais;
        private TextBox txtPares;
        private Label lblPares;
        private TextBox txtCaixas;
        private Label lblCaixas;
        private Label lblVenda;
        private Label lblCompra;
        private GroupBox groupBox2;
        private CalcEdit cleDesconto;
        private ComboBox cboTipoDesconto;
        private GroupBox groupBox1;
        private CalcEdit cleAcrescimo;
        private ComboBox cboTipoAcrescimo;
        private Label lblValorUnitario;
        private TextEdit txeValorUnitario;
        private Label lblDiferenca;
        private Label lblVendaTotal;
        private TextEdit txeDiferenca;
        private TextEdit txeVendaTotal;
        private TextEdit txeVenda;
        private TextEdit txeCompra;
        private BindingSource bsProdutoGradeSimples;
        private BindingSource iRepresentacaoItemPedidoBindingSource;
        private TextBox txtIdPedido;
        private Label lblIdPedido;
        private GridControl gridItens;
        private GridView gridViewItens;
        private GridColumn colReferenciaProdutoGrid;
        private GridColumn colCodigoProdutoGrid;
        private GridColumn colDescricaoProdutoGrid;
        private GridColumn colCorGrid;
        private GridColumn colQuantidadesGrid;
        private GridColumn colSituacaoGrid;
        private GridColumn colIdNotaFiscalGrid;
        private GridColumn colNumeroNotaFiscalGrid;
        private GridColumn colCaixaGrid;
        private GridColumn colParesPorCaixaGrid;
        private GridColumn colPrecoUnitarioVendaGrid;
        private GridColumn colDescontoPrecoUnitarioVendaGrid;
        private GridColumn colTipoDescontoPrecoUnitarioVendaGrid;
        private GridColumn colAcrescimoPrecoUnitarioVendaGrid;
        private GridColumn colTipoAcrescimoPrecoUnitarioVendaGrid;
        private GridColumn colPrecoUnitarioVendaLiquidoGrid;
        private GridColumn colPrecoUnitarioCompraGrid;
        private GridColumn colDescontoPrecoUnitarioCompraGrid;
        private GridColumn colTipoDescontoPrecoUnitarioCompraGrid;
        private GridColumn colAcrescimoPrecoUnitarioCompraGrid;
        private GridColumn colTipoAcrescimoPrecoUnitarioCompraGrid;
        private GridColumn colPrecoUnitarioCompraLiquidoGrid;
        private GridColumn colDataPrevisaoEntregaGrid;
        private GridColumn colDataColetaGrid;
        private GridColumn colImpressoGrid;
        private GridColumn colObservacoesGrid;
        private GridColumn colTotalCaixasGrid;
        private GridColumn colValorVendaTotalGrid;
        private Button btnLayoutPadraoGridItens;
        private ToolTip toolTip;
        private GridColumn colValorCompraTotalGrid;
        private TextBox z;
        private Button btnSalvarObservacao;
        private Button btnConfiguracoes;
        private TextBox txtResponsavel;
        private DropDownButton dropDownButtonNotasFiscais;
        private DateEdit dteDataUltimaMudancaSituacao;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label7;
        private Label label6;
        private Label label5;
    }
}
