namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos
{
    partial class PesquisaPedido
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PesquisaPedido));
            this.btnSelecionar = new System.Windows.Forms.Button();
            this.btnExibirRelatorios = new System.Windows.Forms.Button();
            this.mRelatorios = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pedidosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pedidosModeloDeEnvioPFornecedoresSEMPREÇOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pedidosModeloEnvioPFornecedoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relaçãoDePedidosporClientesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relatórioPedidosAnaliticoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.relatórioPedidosPorClienteSemPreçoDeCompraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fornecedorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resumoPorFornecedorToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.resumoPorFornecedorSEMPREÇOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resumoPorFornecedorComGradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordemDeColetaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porReferenciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analiticoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.marcaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resumoPorMarcaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendedorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resumoDeEstoquePorVendedorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transferênciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transferênciaDeItensToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barraStatus = new System.Windows.Forms.StatusStrip();
            this.lblBarraStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uctPesquisaPedidos = new PesquisaPedido_UC();
            this.mRelatorios.SuspendLayout();
            this.barraStatus.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelecionar.Image = ((System.Drawing.Image)(resources.GetObject("btnSelecionar.Image")));
            this.btnSelecionar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelecionar.Location = new System.Drawing.Point(783, 446);
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Size = new System.Drawing.Size(138, 31);
            this.btnSelecionar.TabIndex = 71;
            this.btnSelecionar.Text = "Selecionar Pedidos";
            this.btnSelecionar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelecionar.UseVisualStyleBackColor = true;
            this.btnSelecionar.Click += new System.EventHandler(this.btnSelecionar_Click);
            // 
            // btnExibirRelatorios
            // 
            this.btnExibirRelatorios.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExibirRelatorios.Image = ((System.Drawing.Image)(resources.GetObject("btnExibirRelatorios.Image")));
            this.btnExibirRelatorios.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExibirRelatorios.Location = new System.Drawing.Point(783, 409);
            this.btnExibirRelatorios.Name = "btnExibirRelatorios";
            this.btnExibirRelatorios.Size = new System.Drawing.Size(138, 31);
            this.btnExibirRelatorios.TabIndex = 2;
            this.btnExibirRelatorios.Text = "Relatórios";
            this.btnExibirRelatorios.UseVisualStyleBackColor = true;
            this.btnExibirRelatorios.Visible = false;
            this.btnExibirRelatorios.Click += new System.EventHandler(this.btnExibirRelatorios_Click);
            // 
            // mRelatorios
            // 
            this.mRelatorios.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pedidosToolStripMenuItem,
            this.fornecedorToolStripMenuItem,
            this.ordemDeColetaToolStripMenuItem,
            this.marcaToolStripMenuItem,
            this.vendedorToolStripMenuItem,
            this.transferênciaToolStripMenuItem});
            this.mRelatorios.Name = "mRelatorios";
            this.mRelatorios.Size = new System.Drawing.Size(165, 158);
            // 
            // pedidosToolStripMenuItem
            // 
            this.pedidosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pedidosModeloDeEnvioPFornecedoresSEMPREÇOToolStripMenuItem,
            this.pedidosModeloEnvioPFornecedoresToolStripMenuItem,
            this.relaçãoDePedidosporClientesToolStripMenuItem,
            this.relatórioPedidosAnaliticoToolStripMenuItem,
            this.relatórioPedidosPorClienteSemPreçoDeCompraToolStripMenuItem});
            this.pedidosToolStripMenuItem.Name = "pedidosToolStripMenuItem";
            this.pedidosToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.pedidosToolStripMenuItem.Text = "Pedidos";
            // 
            // pedidosModeloDeEnvioPFornecedoresSEMPREÇOToolStripMenuItem
            // 
            this.pedidosModeloDeEnvioPFornecedoresSEMPREÇOToolStripMenuItem.Name = "pedidosModeloDeEnvioPFornecedoresSEMPREÇOToolStripMenuItem";
            this.pedidosModeloDeEnvioPFornecedoresSEMPREÇOToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.pedidosModeloDeEnvioPFornecedoresSEMPREÇOToolStripMenuItem.Text = "Pedidos (Modelo de Envio p/ Fornecedores SEM PREÇO)";
            this.pedidosModeloDeEnvioPFornecedoresSEMPREÇOToolStripMenuItem.Click += new System.EventHandler(this.pedidosModeloDeEnvioPFornecedoresSEMPREÇOToolStripMenuItem_Click);
            // 
            // pedidosModeloEnvioPFornecedoresToolStripMenuItem
            // 
            this.pedidosModeloEnvioPFornecedoresToolStripMenuItem.Name = "pedidosModeloEnvioPFornecedoresToolStripMenuItem";
            this.pedidosModeloEnvioPFornecedoresToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.pedidosModeloEnvioPFornecedoresToolStripMenuItem.Text = "Pedidos (Modelo de Envio p/ Fornecedores COM PREÇO)";
            this.pedidosModeloEnvioPFornecedoresToolStripMenuItem.Click += new System.EventHandler(this.pedidosModeloEnvioPFornecedoresToolStripMenuItem_Click);
            // 
            // relaçãoDePedidosporClientesToolStripMenuItem
            // 
            this.relaçãoDePedidosporClientesToolStripMenuItem.Name = "relaçãoDePedidosporClientesToolStripMenuItem";
            this.relaçãoDePedidosporClientesToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.relaçãoDePedidosporClientesToolStripMenuItem.Text = "Relação de pedidos (Por clientes)";
            this.relaçãoDePedidosporClientesToolStripMenuItem.Click += new System.EventHandler(this.relaçãoDePedidosporClientesToolStripMenuItem_Click);
            // 
            // relatórioPedidosAnaliticoToolStripMenuItem
            // 
            this.relatórioPedidosAnaliticoToolStripMenuItem.Name = "relatórioPedidosAnaliticoToolStripMenuItem";
            this.relatórioPedidosAnaliticoToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.relatórioPedidosAnaliticoToolStripMenuItem.Text = "Relatório Pedidos Por Cliente (Com Preço de Compra)";
            this.relatórioPedidosAnaliticoToolStripMenuItem.Click += new System.EventHandler(this.relatórioPedidosAnaliticoToolStripMenuItem_Click);
            // 
            // relatórioPedidosPorClienteSemPreçoDeCompraToolStripMenuItem
            // 
            this.relatórioPedidosPorClienteSemPreçoDeCompraToolStripMenuItem.Image = global::GalraRex.CIH_WinForms.Properties.Resources.mail_icon2;
            this.relatórioPedidosPorClienteSemPreçoDeCompraToolStripMenuItem.Name = "relatórioPedidosPorClienteSemPreçoDeCompraToolStripMenuItem";
            this.relatórioPedidosPorClienteSemPreçoDeCompraToolStripMenuItem.Size = new System.Drawing.Size(376, 22);
            this.relatórioPedidosPorClienteSemPreçoDeCompraToolStripMenuItem.Text = "Relatório Pedidos Por Cliente (Sem Preço de Compra)";
            this.relatórioPedidosPorClienteSemPreçoDeCompraToolStripMenuItem.Click += new System.EventHandler(this.relatorioPedidosPorClienteSemPrecoDeCompraToolStripMenuItem_Click);
            // 
            // fornecedorToolStripMenuItem
            // 
            this.fornecedorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resumoPorFornecedorToolStripMenuItem1,
            this.resumoPorFornecedorSEMPREÇOToolStripMenuItem,
            this.resumoPorFornecedorComGradeToolStripMenuItem});
            this.fornecedorToolStripMenuItem.Name = "fornecedorToolStripMenuItem";
            this.fornecedorToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.fornecedorToolStripMenuItem.Text = "Fornecedor";
            // 
            // resumoPorFornecedorToolStripMenuItem1
            // 
            this.resumoPorFornecedorToolStripMenuItem1.Name = "resumoPorFornecedorToolStripMenuItem1";
            this.resumoPorFornecedorToolStripMenuItem1.Size = new System.Drawing.Size(280, 22);
            this.resumoPorFornecedorToolStripMenuItem1.Text = "Resumo por Fornecedor (COM PREÇO)";
            this.resumoPorFornecedorToolStripMenuItem1.Click += new System.EventHandler(this.resumoPorFornecedorToolStripMenuItem1_Click);
            // 
            // resumoPorFornecedorSEMPREÇOToolStripMenuItem
            // 
            this.resumoPorFornecedorSEMPREÇOToolStripMenuItem.Image = global::GalraRex.CIH_WinForms.Properties.Resources.mail_icon2;
            this.resumoPorFornecedorSEMPREÇOToolStripMenuItem.Name = "resumoPorFornecedorSEMPREÇOToolStripMenuItem";
            this.resumoPorFornecedorSEMPREÇOToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.resumoPorFornecedorSEMPREÇOToolStripMenuItem.Text = "Resumo por Fornecedor (SEM PREÇO)";
            this.resumoPorFornecedorSEMPREÇOToolStripMenuItem.Click += new System.EventHandler(this.resumoPorFornecedorSEMPREÇOToolStripMenuItem_Click);
            // 
            // resumoPorFornecedorComGradeToolStripMenuItem
            // 
            this.resumoPorFornecedorComGradeToolStripMenuItem.Image = global::GalraRex.CIH_WinForms.Properties.Resources.mail_icon2;
            this.resumoPorFornecedorComGradeToolStripMenuItem.Name = "resumoPorFornecedorComGradeToolStripMenuItem";
            this.resumoPorFornecedorComGradeToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.resumoPorFornecedorComGradeToolStripMenuItem.Text = "Resumo por Fornecedor com Grade";
            this.resumoPorFornecedorComGradeToolStripMenuItem.Click += new System.EventHandler(this.resumoPorFornecedorComGradeToolStripMenuItem_Click);
            // 
            // ordemDeColetaToolStripMenuItem
            // 
            this.ordemDeColetaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.porReferenciaToolStripMenuItem,
            this.analiticoToolStripMenuItem});
            this.ordemDeColetaToolStripMenuItem.Name = "ordemDeColetaToolStripMenuItem";
            this.ordemDeColetaToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.ordemDeColetaToolStripMenuItem.Text = "Ordem de Coleta";
            // 
            // porReferenciaToolStripMenuItem
            // 
            this.porReferenciaToolStripMenuItem.Name = "porReferenciaToolStripMenuItem";
            this.porReferenciaToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.porReferenciaToolStripMenuItem.Text = "Por Referência";
            this.porReferenciaToolStripMenuItem.Click += new System.EventHandler(this.porReferenciaToolStripMenuItem_Click);
            // 
            // analiticoToolStripMenuItem
            // 
            this.analiticoToolStripMenuItem.Image = global::GalraRex.CIH_WinForms.Properties.Resources.mail_icon2;
            this.analiticoToolStripMenuItem.Name = "analiticoToolStripMenuItem";
            this.analiticoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.analiticoToolStripMenuItem.Text = "Analitico";
            this.analiticoToolStripMenuItem.Click += new System.EventHandler(this.analiticoToolStripMenuItem_Click);
            // 
            // marcaToolStripMenuItem
            // 
            this.marcaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resumoPorMarcaToolStripMenuItem});
            this.marcaToolStripMenuItem.Name = "marcaToolStripMenuItem";
            this.marcaToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.marcaToolStripMenuItem.Text = "Marca";
            // 
            // resumoPorMarcaToolStripMenuItem
            // 
            this.resumoPorMarcaToolStripMenuItem.Image = global::GalraRex.CIH_WinForms.Properties.Resources.mail_icon2;
            this.resumoPorMarcaToolStripMenuItem.Name = "resumoPorMarcaToolStripMenuItem";
            this.resumoPorMarcaToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.resumoPorMarcaToolStripMenuItem.Text = "Resumo por Marca";
            this.resumoPorMarcaToolStripMenuItem.Click += new System.EventHandler(this.resumoPorMarcaToolStripMenuItem_Click);
            // 
            // vendedorToolStripMenuItem
            // 
            this.vendedorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resumoDeEstoquePorVendedorToolStripMenuItem});
            this.vendedorToolStripMenuItem.Name = "vendedorToolStripMenuItem";
            this.vendedorToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.vendedorToolStripMenuItem.Text = "Vendedor";
            // 
            // resumoDeEstoquePorVendedorToolStripMenuItem
            // 
            this.resumoDeEstoquePorVendedorToolStripMenuItem.Name = "resumoDeEstoquePorVendedorToolStripMenuItem";
            this.resumoDeEstoquePorVendedorToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.resumoDeEstoquePorVendedorToolStripMenuItem.Text = "Resumo de estoque por vendedor";
            this.resumoDeEstoquePorVendedorToolStripMenuItem.Click += new System.EventHandler(this.resumoDeEstoquePorVendedorToolStripMenuItem_Click);
            // 
            // transferênciaToolStripMenuItem
            // 
            this.transferênciaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.transferênciaDeItensToolStripMenuItem});
            this.transferênciaToolStripMenuItem.Name = "transferênciaToolStripMenuItem";
            this.transferênciaToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.transferênciaToolStripMenuItem.Text = "Transferência";
            // 
            // transferênciaDeItensToolStripMenuItem
            // 
            this.transferênciaDeItensToolStripMenuItem.Name = "transferênciaDeItensToolStripMenuItem";
            this.transferênciaDeItensToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.transferênciaDeItensToolStripMenuItem.Text = "Transferência de itens";
            this.transferênciaDeItensToolStripMenuItem.Click += new System.EventHandler(this.transferenciaDeItensToolStripMenuItem_Click);
            // 
            // barraStatus
            // 
            this.barraStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblBarraStatus});
            this.barraStatus.Location = new System.Drawing.Point(0, 480);
            this.barraStatus.Name = "barraStatus";
            this.barraStatus.Size = new System.Drawing.Size(924, 22);
            this.barraStatus.TabIndex = 72;
            this.barraStatus.Text = "statusStrip1";
            // 
            // lblBarraStatus
            // 
            this.lblBarraStatus.Name = "lblBarraStatus";
            this.lblBarraStatus.Size = new System.Drawing.Size(46, 17);
            this.lblBarraStatus.Text = "Pronto.";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.uctPesquisaPedidos, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnExibirRelatorios, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSelecionar, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(924, 480);
            this.tableLayoutPanel1.TabIndex = 74;
            // 
            // uctPesquisaPedidos
            // 
            this.uctPesquisaPedidos.Controlador = null;
            this.uctPesquisaPedidos.CriterioDataFinal1 = new System.DateTime(((long)(0)));
            this.uctPesquisaPedidos.CriterioDataFinal2 = new System.DateTime(((long)(0)));
            this.uctPesquisaPedidos.CriterioDataFinal3 = new System.DateTime(((long)(0)));
            this.uctPesquisaPedidos.CriterioDataInicial1 = new System.DateTime(((long)(0)));
            this.uctPesquisaPedidos.CriterioDataInicial2 = new System.DateTime(((long)(0)));
            this.uctPesquisaPedidos.CriterioDataInicial3 = new System.DateTime(((long)(0)));
            this.uctPesquisaPedidos.CriterioSituacao1 = null;
            this.uctPesquisaPedidos.CriterioSituacao2 = null;
            this.uctPesquisaPedidos.CriterioSituacao3 = null;
            this.uctPesquisaPedidos.CriterioTexto1 = "";
            this.uctPesquisaPedidos.CriterioTexto2 = "";
            this.uctPesquisaPedidos.CriterioTexto3 = "";
            this.uctPesquisaPedidos.CriterioTipoPedido1 = null;
            this.uctPesquisaPedidos.CriterioTipoPedido2 = null;
            this.uctPesquisaPedidos.CriterioTipoPedido3 = null;
            this.uctPesquisaPedidos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uctPesquisaPedidos.FiltroSelecionado1 = null;
            this.uctPesquisaPedidos.FiltroSelecionado2 = null;
            this.uctPesquisaPedidos.FiltroSelecionado3 = null;
            this.uctPesquisaPedidos.FonteDados = typeof(GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.IRepresentacaoPedidoNaPesquisaPedido);
            this.uctPesquisaPedidos.Location = new System.Drawing.Point(3, 3);
            this.uctPesquisaPedidos.MinimumSize = new System.Drawing.Size(700, 400);
            this.uctPesquisaPedidos.Name = "uctPesquisaPedidos";
            this.uctPesquisaPedidos.Size = new System.Drawing.Size(918, 400);
            this.uctPesquisaPedidos.TabIndex = 73;
            this.uctPesquisaPedidos.Wonner = null;
            this.uctPesquisaPedidos.Load += new System.EventHandler(this.uctPesquisaPedidos_Load);
            // 
            // PesquisaPedido
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(924, 502);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barraStatus);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(700, 480);
            this.Name = "PesquisaPedido";
            this.Text = ":: Pesquisa de Pedidos";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PesquisaPedido_FormClosing);
            this.Load += new System.EventHandler(this.PesquisaPedido_Load);
            this.mRelatorios.ResumeLayout(false);
            this.barraStatus.ResumeLayout(false);
            this.barraStatus.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSelecionar;
        private System.Windows.Forms.Button btnExibirRelatorios;
        private System.Windows.Forms.ContextMenuStrip mRelatorios;
        private System.Windows.Forms.ToolStripMenuItem pedidosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fornecedorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resumoPorFornecedorToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pedidosModeloEnvioPFornecedoresToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ordemDeColetaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem porReferenciaToolStripMenuItem;
        private System.Windows.Forms.StatusStrip barraStatus;
        private System.Windows.Forms.ToolStripStatusLabel lblBarraStatus;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem pedidosModeloDeEnvioPFornecedoresSEMPREÇOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resumoPorFornecedorSEMPREÇOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem marcaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resumoPorMarcaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resumoPorFornecedorComGradeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem relaçãoDePedidosporClientesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vendedorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resumoDeEstoquePorVendedorToolStripMenuItem;
        private PesquisaPedido_UC uctPesquisaPedidos;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolStripMenuItem analiticoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem relatórioPedidosAnaliticoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem relatórioPedidosPorClienteSemPreçoDeCompraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transferênciaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transferênciaDeItensToolStripMenuItem;
    }
}
