namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos
{
    partial class TelaTransferenciaPedido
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelaTransferenciaPedido));
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.sbGroupBoxPedido = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.sbCboSituacaoPedOrig = new JalteTia.Apresentacao.Win.Controles.SbComboBox();
            this.dteDataCadPedOrig = new DevExpress.XtraEditors.DateEdit();
            this.sbCboTipoPedOrig = new JalteTia.Apresentacao.Win.Controles.SbComboBox();
            this.sbTextClientePedOrig = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel3 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel2 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbTextVendPedOrig = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.btnPesquisarPedOrig = new System.Windows.Forms.Button();
            this.sbLabelVendedor = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabelSituacao = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbTextNumPedOrig = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabelDataCadastro = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbTextIdPedOrig = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel1 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.gridControlPedOrig = new DevExpress.XtraGrid.GridControl();
            this.bsItensPedidoOrigem = new System.Windows.Forms.BindingSource(this.components);
            this.itensOrigem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColCheckBoxPedOrig = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColReferenciaOrig = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColCodProdOrig = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColDescricaoProdOrig = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColCorOrig = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColSituacaoOrig = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColFornecedorOrig = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColQuantidadeOrig = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sbLabelObservacao = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbTextObservacao = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbButtonConcluiTransferir = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.sbBtnCancelar = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.sbSimButtonEstornTransf = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.sbLabelIdTransf = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbTextIdTransf = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel11 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.gridControlPedDest = new DevExpress.XtraGrid.GridControl();
            this.bsItensPedidoDestino = new System.Windows.Forms.BindingSource(this.components);
            this.itensDestino = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColCheckBoxPedDest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColRefDest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColCodProdDest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColDescricaoDest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColCorDest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColSitDest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColFornDest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColQuantDest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sbLabel12 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.dteTransferencia = new DevExpress.XtraEditors.DateEdit();
            this.sbTxtVendPedDestTransf = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbGroupBox1 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.btnPesquisaVendedor = new System.Windows.Forms.Button();
            this.sbLabel5 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbTxtCodVendedorDest = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbButtonTransferir = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.sbGroupBox2 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.sbTextVendPedDest = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.btnPesquisaPedidoDest = new System.Windows.Forms.Button();
            this.sbLabel6 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbTextNumPedDest = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel10 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbTextIdPedDest = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel13 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbRdBtnPesquisaPedidoDest = new JalteTia.Apresentacao.Win.Controles.SbRadioButtom();
            this.sbRdBtnPesquisaVendedor = new JalteTia.Apresentacao.Win.Controles.SbRadioButtom();
            this.sbTabPanelTransferenciaItens = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbTabledPanel(this.components);
            this.tabPageTransferenciaItens = new System.Windows.Forms.TabPage();
            this.tabPageEstornoItens = new System.Windows.Forms.TabPage();
            this.gridControlEstorno = new DevExpress.XtraGrid.GridControl();
            this.bsEstornoDeItens = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewItensEstorno = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelecionar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colObservacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdentificador = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVendedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataTransf = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.sbGroupBoxPedido.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataCadPedOrig.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataCadPedOrig.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPedOrig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItensPedidoOrigem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itensOrigem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPedDest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItensPedidoDestino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itensDestino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTransferencia.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTransferencia.Properties)).BeginInit();
            this.sbGroupBox1.SuspendLayout();
            this.sbGroupBox2.SuspendLayout();
            this.sbTabPanelTransferenciaItens.SuspendLayout();
            this.tabPageTransferenciaItens.SuspendLayout();
            this.tabPageEstornoItens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEstorno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEstornoDeItens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItensEstorno)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.repositoryItemCheckEdit1.Name = global::GalraRex.CIH_WinForms.Properties.Settings.Default.Selecionar;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // sbGroupBoxPedido
            // 
            this.sbGroupBoxPedido.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sbGroupBoxPedido.Bloqueavel = false;
            this.sbGroupBoxPedido.Controls.Add(this.sbCboSituacaoPedOrig);
            this.sbGroupBoxPedido.Controls.Add(this.dteDataCadPedOrig);
            this.sbGroupBoxPedido.Controls.Add(this.sbCboTipoPedOrig);
            this.sbGroupBoxPedido.Controls.Add(this.sbTextClientePedOrig);
            this.sbGroupBoxPedido.Controls.Add(this.sbLabel3);
            this.sbGroupBoxPedido.Controls.Add(this.sbLabel2);
            this.sbGroupBoxPedido.Controls.Add(this.sbTextVendPedOrig);
            this.sbGroupBoxPedido.Controls.Add(this.btnPesquisarPedOrig);
            this.sbGroupBoxPedido.Controls.Add(this.sbLabelVendedor);
            this.sbGroupBoxPedido.Controls.Add(this.sbLabelSituacao);
            this.sbGroupBoxPedido.Controls.Add(this.sbTextNumPedOrig);
            this.sbGroupBoxPedido.Controls.Add(this.sbLabelDataCadastro);
            this.sbGroupBoxPedido.Controls.Add(this.sbLabel);
            this.sbGroupBoxPedido.Controls.Add(this.sbTextIdPedOrig);
            this.sbGroupBoxPedido.Controls.Add(this.sbLabel1);
            this.sbGroupBoxPedido.Habilitavel = true;
            this.sbGroupBoxPedido.ID = null;
            this.sbGroupBoxPedido.Indice = null;
            this.sbGroupBoxPedido.Location = new System.Drawing.Point(4, 32);
            this.sbGroupBoxPedido.Marcado = false;
            this.sbGroupBoxPedido.Name = "sbGroupBoxPedido";
            this.sbGroupBoxPedido.Nome = "sbGroupBoxPedido";
            this.sbGroupBoxPedido.Sabre.IndiceGlobalizacao = null;
            this.sbGroupBoxPedido.Size = new System.Drawing.Size(826, 102);
            this.sbGroupBoxPedido.TabIndex = 0;
            this.sbGroupBoxPedido.TabStop = false;
            this.sbGroupBoxPedido.Text = "Pedido Origem";
            this.sbGroupBoxPedido.Valor = "Pedido Origem";
            this.sbGroupBoxPedido.ValorInteiro = 0;
            this.sbGroupBoxPedido.ValorObjeto = "Pedido Origem";
            // 
            // sbCboSituacaoPedOrig
            // 
            this.sbCboSituacaoPedOrig.Enabled = false;
            this.sbCboSituacaoPedOrig.FormattingEnabled = true;
            this.sbCboSituacaoPedOrig.Habilitavel = true;
            this.sbCboSituacaoPedOrig.ID = null;
            this.sbCboSituacaoPedOrig.Location = new System.Drawing.Point(81, 43);
            this.sbCboSituacaoPedOrig.Marcado = false;
            this.sbCboSituacaoPedOrig.Name = "sbCboSituacaoPedOrig";
            this.sbCboSituacaoPedOrig.Nome = "sbCboSituacaoPedOrig";
            this.sbCboSituacaoPedOrig.Size = new System.Drawing.Size(270, 21);
            this.sbCboSituacaoPedOrig.TabIndex = 28;
            this.sbCboSituacaoPedOrig.Valor = "";
            this.sbCboSituacaoPedOrig.ValorBooleano = false;
            this.sbCboSituacaoPedOrig.ValorInteiro = -1;
            this.sbCboSituacaoPedOrig.ValorObjeto = null;
            // 
            // dteDataCadPedOrig
            // 
            this.dteDataCadPedOrig.EditValue = null;
            this.dteDataCadPedOrig.Enabled = false;
            this.dteDataCadPedOrig.Location = new System.Drawing.Point(559, 72);
            this.dteDataCadPedOrig.Name = "dteDataCadPedOrig";
            this.dteDataCadPedOrig.Properties.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.dteDataCadPedOrig.Properties.Appearance.Options.UseBackColor = true;
            this.dteDataCadPedOrig.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dteDataCadPedOrig.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDataCadPedOrig.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDataCadPedOrig.Size = new System.Drawing.Size(151, 22);
            this.dteDataCadPedOrig.TabIndex = 16;
            this.dteDataCadPedOrig.TabStop = false;
            // 
            // sbCboTipoPedOrig
            // 
            this.sbCboTipoPedOrig.Enabled = false;
            this.sbCboTipoPedOrig.FormattingEnabled = true;
            this.sbCboTipoPedOrig.Habilitavel = true;
            this.sbCboTipoPedOrig.ID = null;
            this.sbCboTipoPedOrig.Location = new System.Drawing.Point(559, 45);
            this.sbCboTipoPedOrig.Marcado = false;
            this.sbCboTipoPedOrig.Name = "sbCboTipoPedOrig";
            this.sbCboTipoPedOrig.Nome = "sbCbTipoPedOrig";
            this.sbCboTipoPedOrig.Size = new System.Drawing.Size(150, 21);
            this.sbCboTipoPedOrig.TabIndex = 27;
            this.sbCboTipoPedOrig.Valor = "";
            this.sbCboTipoPedOrig.ValorBooleano = false;
            this.sbCboTipoPedOrig.ValorInteiro = -1;
            this.sbCboTipoPedOrig.ValorObjeto = null;
            // 
            // sbTextClientePedOrig
            // 
            this.sbTextClientePedOrig.Conteudo = "";
            this.sbTextClientePedOrig.ID = null;
            this.sbTextClientePedOrig.Location = new System.Drawing.Point(416, 17);
            this.sbTextClientePedOrig.Marcado = false;
            this.sbTextClientePedOrig.Name = "sbTextClientePedOrig";
            this.sbTextClientePedOrig.Nome = "sbTextEdit7";
            this.sbTextClientePedOrig.ReadOnly = true;
            this.sbTextClientePedOrig.Size = new System.Drawing.Size(293, 20);
            this.sbTextClientePedOrig.TabIndex = 26;
            this.sbTextClientePedOrig.TabStop = false;
            this.sbTextClientePedOrig.Valor = "";
            this.sbTextClientePedOrig.ValorInteiro = 0;
            this.sbTextClientePedOrig.ValorObjeto = "";
            // 
            // sbLabel3
            // 
            this.sbLabel3.AutoSize = true;
            this.sbLabel3.ID = null;
            this.sbLabel3.Indice = null;
            this.sbLabel3.Limpavel = false;
            this.sbLabel3.Location = new System.Drawing.Point(478, 46);
            this.sbLabel3.Marcado = false;
            this.sbLabel3.Name = "sbLabel3";
            this.sbLabel3.Nome = "sbLabel3";
            this.sbLabel3.Sabre.IndiceGlobalizacao = null;
            this.sbLabel3.Size = new System.Drawing.Size(82, 13);
            this.sbLabel3.TabIndex = 5;
            this.sbLabel3.Text = "Tipo do Pedido:";
            this.sbLabel3.Valor = "Tipo do Pedido:";
            this.sbLabel3.ValorInteiro = 0;
            this.sbLabel3.ValorObjeto = "Tipo do Pedido:";
            // 
            // sbLabel2
            // 
            this.sbLabel2.AutoSize = true;
            this.sbLabel2.ID = null;
            this.sbLabel2.Indice = null;
            this.sbLabel2.Limpavel = false;
            this.sbLabel2.Location = new System.Drawing.Point(367, 20);
            this.sbLabel2.Marcado = false;
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Nome = "sbLabelCliente";
            this.sbLabel2.Sabre.IndiceGlobalizacao = null;
            this.sbLabel2.Size = new System.Drawing.Size(42, 13);
            this.sbLabel2.TabIndex = 25;
            this.sbLabel2.Text = "Cliente:";
            this.sbLabel2.Valor = "Cliente:";
            this.sbLabel2.ValorInteiro = 0;
            this.sbLabel2.ValorObjeto = "Cliente:";
            // 
            // sbTextVendPedOrig
            // 
            this.sbTextVendPedOrig.Conteudo = "";
            this.sbTextVendPedOrig.ID = null;
            this.sbTextVendPedOrig.Location = new System.Drawing.Point(81, 72);
            this.sbTextVendPedOrig.Marcado = false;
            this.sbTextVendPedOrig.Name = "sbTextVendPedOrig";
            this.sbTextVendPedOrig.Nome = "sbTextEdit6";
            this.sbTextVendPedOrig.ReadOnly = true;
            this.sbTextVendPedOrig.Size = new System.Drawing.Size(368, 20);
            this.sbTextVendPedOrig.TabIndex = 24;
            this.sbTextVendPedOrig.TabStop = false;
            this.sbTextVendPedOrig.Valor = "";
            this.sbTextVendPedOrig.ValorInteiro = 0;
            this.sbTextVendPedOrig.ValorObjeto = "";
            // 
            // btnPesquisarPedOrig
            // 
            this.btnPesquisarPedOrig.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPesquisarPedOrig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPesquisarPedOrig.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisarPedOrig.Image")));
            this.btnPesquisarPedOrig.Location = new System.Drawing.Point(738, 16);
            this.btnPesquisarPedOrig.Name = "btnPesquisarPedOrig";
            this.btnPesquisarPedOrig.Size = new System.Drawing.Size(85, 83);
            this.btnPesquisarPedOrig.TabIndex = 1;
            this.btnPesquisarPedOrig.UseVisualStyleBackColor = true;
            this.btnPesquisarPedOrig.Click += new System.EventHandler(this.btnPesquisarPedOrig_Click);
            // 
            // sbLabelVendedor
            // 
            this.sbLabelVendedor.AutoSize = true;
            this.sbLabelVendedor.ID = null;
            this.sbLabelVendedor.Indice = null;
            this.sbLabelVendedor.Limpavel = false;
            this.sbLabelVendedor.Location = new System.Drawing.Point(7, 72);
            this.sbLabelVendedor.Marcado = false;
            this.sbLabelVendedor.Name = "sbLabelVendedor";
            this.sbLabelVendedor.Nome = "sbLabelVendedor";
            this.sbLabelVendedor.Sabre.IndiceGlobalizacao = null;
            this.sbLabelVendedor.Size = new System.Drawing.Size(56, 13);
            this.sbLabelVendedor.TabIndex = 12;
            this.sbLabelVendedor.Text = "Vendedor:";
            this.sbLabelVendedor.Valor = "Vendedor:";
            this.sbLabelVendedor.ValorInteiro = 0;
            this.sbLabelVendedor.ValorObjeto = "Vendedor:";
            // 
            // sbLabelSituacao
            // 
            this.sbLabelSituacao.AutoSize = true;
            this.sbLabelSituacao.ID = null;
            this.sbLabelSituacao.Indice = null;
            this.sbLabelSituacao.Limpavel = false;
            this.sbLabelSituacao.Location = new System.Drawing.Point(7, 46);
            this.sbLabelSituacao.Marcado = false;
            this.sbLabelSituacao.Name = "sbLabelSituacao";
            this.sbLabelSituacao.Nome = "sbLabel2";
            this.sbLabelSituacao.Sabre.IndiceGlobalizacao = null;
            this.sbLabelSituacao.Size = new System.Drawing.Size(52, 13);
            this.sbLabelSituacao.TabIndex = 10;
            this.sbLabelSituacao.Text = "Situação:";
            this.sbLabelSituacao.Valor = "Situação:";
            this.sbLabelSituacao.ValorInteiro = 0;
            this.sbLabelSituacao.ValorObjeto = "Situação:";
            // 
            // sbTextNumPedOrig
            // 
            this.sbTextNumPedOrig.Conteudo = "";
            this.sbTextNumPedOrig.ID = null;
            this.sbTextNumPedOrig.Location = new System.Drawing.Point(251, 17);
            this.sbTextNumPedOrig.Marcado = false;
            this.sbTextNumPedOrig.Name = "sbTextNumPedOrig";
            this.sbTextNumPedOrig.Nome = "sbTextNumPedido";
            this.sbTextNumPedOrig.ReadOnly = true;
            this.sbTextNumPedOrig.Size = new System.Drawing.Size(100, 20);
            this.sbTextNumPedOrig.TabIndex = 7;
            this.sbTextNumPedOrig.TabStop = false;
            this.sbTextNumPedOrig.Valor = "";
            this.sbTextNumPedOrig.ValorInteiro = 0;
            this.sbTextNumPedOrig.ValorObjeto = "";
            // 
            // sbLabelDataCadastro
            // 
            this.sbLabelDataCadastro.AutoSize = true;
            this.sbLabelDataCadastro.ID = null;
            this.sbLabelDataCadastro.Indice = null;
            this.sbLabelDataCadastro.Limpavel = false;
            this.sbLabelDataCadastro.Location = new System.Drawing.Point(466, 75);
            this.sbLabelDataCadastro.Marcado = false;
            this.sbLabelDataCadastro.Name = "sbLabelDataCadastro";
            this.sbLabelDataCadastro.Nome = "sbLabelDataCadastro";
            this.sbLabelDataCadastro.Sabre.IndiceGlobalizacao = null;
            this.sbLabelDataCadastro.Size = new System.Drawing.Size(93, 13);
            this.sbLabelDataCadastro.TabIndex = 6;
            this.sbLabelDataCadastro.Text = "Data do Cadastro:";
            this.sbLabelDataCadastro.Valor = "Data do Cadastro:";
            this.sbLabelDataCadastro.ValorInteiro = 0;
            this.sbLabelDataCadastro.ValorObjeto = "Data do Cadastro:";
            // 
            // sbLabel
            // 
            this.sbLabel.AutoSize = true;
            this.sbLabel.ID = null;
            this.sbLabel.Indice = null;
            this.sbLabel.Limpavel = false;
            this.sbLabel.Location = new System.Drawing.Point(187, 20);
            this.sbLabel.Marcado = false;
            this.sbLabel.Name = "sbLabel";
            this.sbLabel.Nome = "sbLabel";
            this.sbLabel.Sabre.IndiceGlobalizacao = null;
            this.sbLabel.Size = new System.Drawing.Size(58, 13);
            this.sbLabel.TabIndex = 4;
            this.sbLabel.Text = "N° Pedido:";
            this.sbLabel.Valor = "N° Pedido:";
            this.sbLabel.ValorInteiro = 0;
            this.sbLabel.ValorObjeto = "N° Pedido:";
            // 
            // sbTextIdPedOrig
            // 
            this.sbTextIdPedOrig.Conteudo = "";
            this.sbTextIdPedOrig.ID = null;
            this.sbTextIdPedOrig.Location = new System.Drawing.Point(81, 17);
            this.sbTextIdPedOrig.Marcado = false;
            this.sbTextIdPedOrig.Name = "sbTextIdPedOrig";
            this.sbTextIdPedOrig.Nome = "sbTextEdit1";
            this.sbTextIdPedOrig.ReadOnly = true;
            this.sbTextIdPedOrig.Size = new System.Drawing.Size(100, 20);
            this.sbTextIdPedOrig.TabIndex = 3;
            this.sbTextIdPedOrig.TabStop = false;
            this.sbTextIdPedOrig.Valor = "";
            this.sbTextIdPedOrig.ValorInteiro = 0;
            this.sbTextIdPedOrig.ValorObjeto = "";
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.ID = null;
            this.sbLabel1.Indice = null;
            this.sbLabel1.Limpavel = false;
            this.sbLabel1.Location = new System.Drawing.Point(7, 20);
            this.sbLabel1.Marcado = false;
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Nome = "sbLabel1";
            this.sbLabel1.Sabre.IndiceGlobalizacao = null;
            this.sbLabel1.Size = new System.Drawing.Size(68, 13);
            this.sbLabel1.TabIndex = 0;
            this.sbLabel1.Text = "Identificador:";
            this.sbLabel1.Valor = "Identificador:";
            this.sbLabel1.ValorInteiro = 0;
            this.sbLabel1.ValorObjeto = "Identificador:";
            // 
            // gridControlPedOrig
            // 
            this.gridControlPedOrig.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gridControlPedOrig.DataSource = this.bsItensPedidoOrigem;
            this.gridControlPedOrig.EmbeddedNavigator.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControlPedOrig.Location = new System.Drawing.Point(11, 6);
            this.gridControlPedOrig.MainView = this.itensOrigem;
            this.gridControlPedOrig.Name = "gridControlPedOrig";
            this.gridControlPedOrig.Size = new System.Drawing.Size(355, 186);
            this.gridControlPedOrig.TabIndex = 11;
            this.gridControlPedOrig.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.itensOrigem});
            // 
            // bsItensPedidoOrigem
            // 
            this.bsItensPedidoOrigem.AllowNew = true;
            this.bsItensPedidoOrigem.DataSource = typeof(GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.IRepresentacaoItemPedidoNaTelaPedido);
            // 
            // itensOrigem
            // 
            this.itensOrigem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColCheckBoxPedOrig,
            this.gColReferenciaOrig,
            this.gColCodProdOrig,
            this.gColDescricaoProdOrig,
            this.gColCorOrig,
            this.gColSituacaoOrig,
            this.gColFornecedorOrig,
            this.gColQuantidadeOrig});
            this.itensOrigem.GridControl = this.gridControlPedOrig;
            this.itensOrigem.Name = "itensOrigem";
            this.itensOrigem.OptionsView.ColumnAutoWidth = false;
            this.itensOrigem.OptionsView.ShowGroupPanel = false;
            this.itensOrigem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itensOrigem_KeyDown);
            // 
            // gColCheckBoxPedOrig
            // 
            this.gColCheckBoxPedOrig.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gColCheckBoxPedOrig.Name = "gColCheckBoxPedOrig";
            this.gColCheckBoxPedOrig.Visible = true;
            this.gColCheckBoxPedOrig.VisibleIndex = 0;
            this.gColCheckBoxPedOrig.Width = 21;
            // 
            // gColReferenciaOrig
            // 
            this.gColReferenciaOrig.Caption = "Referência";
            this.gColReferenciaOrig.FieldName = "Referencia";
            this.gColReferenciaOrig.Name = "gColReferenciaOrig";
            this.gColReferenciaOrig.OptionsColumn.AllowEdit = false;
            this.gColReferenciaOrig.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.List;
            this.gColReferenciaOrig.Visible = true;
            this.gColReferenciaOrig.VisibleIndex = 2;
            this.gColReferenciaOrig.Width = 65;
            // 
            // gColCodProdOrig
            // 
            this.gColCodProdOrig.Caption = "Cod. produto";
            this.gColCodProdOrig.FieldName = "CodigoProdutoGrid";
            this.gColCodProdOrig.Name = "gColCodProdOrig";
            this.gColCodProdOrig.OptionsColumn.AllowEdit = false;
            this.gColCodProdOrig.Visible = true;
            this.gColCodProdOrig.VisibleIndex = 1;
            // 
            // gColDescricaoProdOrig
            // 
            this.gColDescricaoProdOrig.Caption = "Descrição do produto";
            this.gColDescricaoProdOrig.FieldName = "DescricaoProdutoGrid";
            this.gColDescricaoProdOrig.Name = "gColDescricaoProdOrig";
            this.gColDescricaoProdOrig.OptionsColumn.AllowEdit = false;
            this.gColDescricaoProdOrig.OptionsColumn.AllowFocus = false;
            this.gColDescricaoProdOrig.Visible = true;
            this.gColDescricaoProdOrig.VisibleIndex = 3;
            this.gColDescricaoProdOrig.Width = 180;
            // 
            // gColCorOrig
            // 
            this.gColCorOrig.Caption = "Cor";
            this.gColCorOrig.FieldName = "CorGrid.Descricao";
            this.gColCorOrig.Name = "gColCorOrig";
            this.gColCorOrig.OptionsColumn.AllowEdit = false;
            this.gColCorOrig.OptionsColumn.AllowFocus = false;
            this.gColCorOrig.Visible = true;
            this.gColCorOrig.VisibleIndex = 4;
            this.gColCorOrig.Width = 97;
            // 
            // gColSituacaoOrig
            // 
            this.gColSituacaoOrig.Caption = "Situação";
            this.gColSituacaoOrig.FieldName = "SituacaoGrid.Descricao";
            this.gColSituacaoOrig.Name = "gColSituacaoOrig";
            this.gColSituacaoOrig.OptionsColumn.AllowEdit = false;
            this.gColSituacaoOrig.OptionsColumn.AllowFocus = false;
            this.gColSituacaoOrig.Visible = true;
            this.gColSituacaoOrig.VisibleIndex = 5;
            this.gColSituacaoOrig.Width = 127;
            // 
            // gColFornecedorOrig
            // 
            this.gColFornecedorOrig.Caption = "Fornecedor";
            this.gColFornecedorOrig.FieldName = "Fornecedor.RazaoSocial";
            this.gColFornecedorOrig.Name = "gColFornecedorOrig";
            this.gColFornecedorOrig.OptionsColumn.AllowEdit = false;
            this.gColFornecedorOrig.OptionsColumn.AllowFocus = false;
            this.gColFornecedorOrig.Visible = true;
            this.gColFornecedorOrig.VisibleIndex = 6;
            this.gColFornecedorOrig.Width = 172;
            // 
            // gColQuantidadeOrig
            // 
            this.gColQuantidadeOrig.Caption = "Quantidade";
            this.gColQuantidadeOrig.FieldName = "QuantidadesGrid";
            this.gColQuantidadeOrig.Name = "gColQuantidadeOrig";
            this.gColQuantidadeOrig.OptionsColumn.AllowEdit = false;
            this.gColQuantidadeOrig.OptionsColumn.AllowFocus = false;
            this.gColQuantidadeOrig.Visible = true;
            this.gColQuantidadeOrig.VisibleIndex = 7;
            this.gColQuantidadeOrig.Width = 64;
            // 
            // sbLabelObservacao
            // 
            this.sbLabelObservacao.AutoSize = true;
            this.sbLabelObservacao.ID = null;
            this.sbLabelObservacao.Indice = null;
            this.sbLabelObservacao.Limpavel = false;
            this.sbLabelObservacao.Location = new System.Drawing.Point(6, 203);
            this.sbLabelObservacao.Marcado = false;
            this.sbLabelObservacao.Name = "sbLabelObservacao";
            this.sbLabelObservacao.Nome = "sbLabelObservacao";
            this.sbLabelObservacao.Sabre.IndiceGlobalizacao = null;
            this.sbLabelObservacao.Size = new System.Drawing.Size(73, 13);
            this.sbLabelObservacao.TabIndex = 4;
            this.sbLabelObservacao.Text = "Observações:";
            this.sbLabelObservacao.Valor = "Observações:";
            this.sbLabelObservacao.ValorInteiro = 0;
            this.sbLabelObservacao.ValorObjeto = "Observações:";
            // 
            // sbTextObservacao
            // 
            this.sbTextObservacao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sbTextObservacao.Conteudo = "";
            this.sbTextObservacao.ID = null;
            this.sbTextObservacao.Location = new System.Drawing.Point(6, 219);
            this.sbTextObservacao.Marcado = false;
            this.sbTextObservacao.Multiline = true;
            this.sbTextObservacao.Name = "sbTextObservacao";
            this.sbTextObservacao.Nome = "sbTextObservacao";
            this.sbTextObservacao.Size = new System.Drawing.Size(806, 100);
            this.sbTextObservacao.TabIndex = 8;
            this.sbTextObservacao.Valor = "";
            this.sbTextObservacao.ValorInteiro = 0;
            this.sbTextObservacao.ValorObjeto = "";
            // 
            // sbButtonConcluiTransferir
            // 
            this.sbButtonConcluiTransferir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbButtonConcluiTransferir.ID = "29657159";
            this.sbButtonConcluiTransferir.Image = global::GalraRex.CIH_WinForms.Properties.Resources.Transfer_icon;
            this.sbButtonConcluiTransferir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbButtonConcluiTransferir.Limpavel = false;
            this.sbButtonConcluiTransferir.Location = new System.Drawing.Point(704, 325);
            this.sbButtonConcluiTransferir.Marcado = false;
            this.sbButtonConcluiTransferir.Name = "sbButtonConcluiTransferir";
            this.sbButtonConcluiTransferir.Nome = "sbSimpleButtonTransferir";
            this.sbButtonConcluiTransferir.Sabre.IndiceGlobalizacao = null;
            this.sbButtonConcluiTransferir.Size = new System.Drawing.Size(108, 39);
            this.sbButtonConcluiTransferir.TabIndex = 9;
            this.sbButtonConcluiTransferir.Text = "       Concluir\r\n       Transferência";
            this.sbButtonConcluiTransferir.UseVisualStyleBackColor = true;
            this.sbButtonConcluiTransferir.Valor = "       Concluir\r\n       Transferência";
            this.sbButtonConcluiTransferir.ValorInteiro = 0;
            this.sbButtonConcluiTransferir.ValorObjeto = "       Concluir\r\n       Transferência";
            this.sbButtonConcluiTransferir.Click += new System.EventHandler(this.sbButtonConcluiTransferir_Click);
            // 
            // sbBtnCancelar
            // 
            this.sbBtnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbBtnCancelar.ID = "29657159";
            this.sbBtnCancelar.Limpavel = false;
            this.sbBtnCancelar.Location = new System.Drawing.Point(593, 325);
            this.sbBtnCancelar.Marcado = false;
            this.sbBtnCancelar.Name = "sbBtnCancelar";
            this.sbBtnCancelar.Nome = "sbSimpleButton1";
            this.sbBtnCancelar.Sabre.IndiceGlobalizacao = null;
            this.sbBtnCancelar.Size = new System.Drawing.Size(93, 39);
            this.sbBtnCancelar.TabIndex = 10;
            this.sbBtnCancelar.Text = "Sair";
            this.sbBtnCancelar.UseVisualStyleBackColor = true;
            this.sbBtnCancelar.Valor = "Sair";
            this.sbBtnCancelar.ValorInteiro = 0;
            this.sbBtnCancelar.ValorObjeto = "Sair";
            this.sbBtnCancelar.Click += new System.EventHandler(this.sbSimpleButton2_Click);
            // 
            // sbSimButtonEstornTransf
            // 
            this.sbSimButtonEstornTransf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbSimButtonEstornTransf.ID = "4736570";
            this.sbSimButtonEstornTransf.Image = global::GalraRex.CIH_WinForms.Properties.Resources.arrow_back_red;
            this.sbSimButtonEstornTransf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sbSimButtonEstornTransf.Limpavel = false;
            this.sbSimButtonEstornTransf.Location = new System.Drawing.Point(716, 323);
            this.sbSimButtonEstornTransf.Marcado = false;
            this.sbSimButtonEstornTransf.Name = "sbSimButtonEstornTransf";
            this.sbSimButtonEstornTransf.Nome = "sbSimButton";
            this.sbSimButtonEstornTransf.Sabre.IndiceGlobalizacao = null;
            this.sbSimButtonEstornTransf.Size = new System.Drawing.Size(93, 39);
            this.sbSimButtonEstornTransf.TabIndex = 14;
            this.sbSimButtonEstornTransf.Text = "Estornar\r\n";
            this.sbSimButtonEstornTransf.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.sbSimButtonEstornTransf.UseVisualStyleBackColor = true;
            this.sbSimButtonEstornTransf.Valor = "Estornar\r\n";
            this.sbSimButtonEstornTransf.ValorInteiro = 0;
            this.sbSimButtonEstornTransf.ValorObjeto = "Estornar\r\n";
            this.sbSimButtonEstornTransf.Click += new System.EventHandler(this.sbSimButtonEstornTransf_Click);
            // 
            // sbLabelIdTransf
            // 
            this.sbLabelIdTransf.AutoSize = true;
            this.sbLabelIdTransf.ID = null;
            this.sbLabelIdTransf.Indice = null;
            this.sbLabelIdTransf.Limpavel = false;
            this.sbLabelIdTransf.Location = new System.Drawing.Point(5, 9);
            this.sbLabelIdTransf.Marcado = false;
            this.sbLabelIdTransf.Name = "sbLabelIdTransf";
            this.sbLabelIdTransf.Nome = "sbLabelIdTransf";
            this.sbLabelIdTransf.Sabre.IndiceGlobalizacao = null;
            this.sbLabelIdTransf.Size = new System.Drawing.Size(132, 13);
            this.sbLabelIdTransf.TabIndex = 11;
            this.sbLabelIdTransf.Text = "Identificador transferência:";
            this.sbLabelIdTransf.Valor = "Identificador transferência:";
            this.sbLabelIdTransf.ValorInteiro = 0;
            this.sbLabelIdTransf.ValorObjeto = "Identificador transferência:";
            // 
            // sbTextIdTransf
            // 
            this.sbTextIdTransf.Conteudo = "";
            this.sbTextIdTransf.ID = null;
            this.sbTextIdTransf.Location = new System.Drawing.Point(143, 6);
            this.sbTextIdTransf.Marcado = false;
            this.sbTextIdTransf.Name = "sbTextIdTransf";
            this.sbTextIdTransf.Nome = "sbTextIdTransf";
            this.sbTextIdTransf.ReadOnly = true;
            this.sbTextIdTransf.Size = new System.Drawing.Size(100, 20);
            this.sbTextIdTransf.TabIndex = 0;
            this.sbTextIdTransf.TabStop = false;
            this.sbTextIdTransf.Valor = "";
            this.sbTextIdTransf.ValorInteiro = 0;
            this.sbTextIdTransf.ValorObjeto = "";
            // 
            // sbLabel11
            // 
            this.sbLabel11.AutoSize = true;
            this.sbLabel11.ID = null;
            this.sbLabel11.Indice = null;
            this.sbLabel11.Limpavel = false;
            this.sbLabel11.Location = new System.Drawing.Point(-4, 288);
            this.sbLabel11.Marcado = false;
            this.sbLabel11.Name = "sbLabel11";
            this.sbLabel11.Nome = "sbLabel11";
            this.sbLabel11.Sabre.IndiceGlobalizacao = null;
            this.sbLabel11.Size = new System.Drawing.Size(0, 13);
            this.sbLabel11.TabIndex = 13;
            this.sbLabel11.Valor = "";
            this.sbLabel11.ValorInteiro = 0;
            this.sbLabel11.ValorObjeto = "";
            // 
            // gridControlPedDest
            // 
            this.gridControlPedDest.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gridControlPedDest.DataSource = this.bsItensPedidoDestino;
            this.gridControlPedDest.Location = new System.Drawing.Point(458, 6);
            this.gridControlPedDest.MainView = this.itensDestino;
            this.gridControlPedDest.Name = "gridControlPedDest";
            this.gridControlPedDest.Size = new System.Drawing.Size(349, 186);
            this.gridControlPedDest.TabIndex = 15;
            this.gridControlPedDest.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.itensDestino});
            // 
            // bsItensPedidoDestino
            // 
            this.bsItensPedidoDestino.AllowNew = false;
            this.bsItensPedidoDestino.DataSource = typeof(GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.IRepresentacaoItemPedidoNaTelaPedido);
            // 
            // itensDestino
            // 
            this.itensDestino.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColCheckBoxPedDest,
            this.gColRefDest,
            this.gColCodProdDest,
            this.gColDescricaoDest,
            this.gColCorDest,
            this.gColSitDest,
            this.gColFornDest,
            this.gColQuantDest});
            this.itensDestino.GridControl = this.gridControlPedDest;
            this.itensDestino.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.None, "", ((DevExpress.XtraGrid.Columns.GridColumn)(null)), "")});
            this.itensDestino.Name = "itensDestino";
            this.itensDestino.OptionsNavigation.AutoFocusNewRow = true;
            this.itensDestino.OptionsView.ColumnAutoWidth = false;
            this.itensDestino.OptionsView.ShowGroupPanel = false;
            // 
            // gColCheckBoxPedDest
            // 
            this.gColCheckBoxPedDest.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gColCheckBoxPedDest.Name = "gColCheckBoxPedDest";
            this.gColCheckBoxPedDest.OptionsColumn.AllowFocus = false;
            this.gColCheckBoxPedDest.Width = 20;
            // 
            // gColRefDest
            // 
            this.gColRefDest.Caption = "Referência";
            this.gColRefDest.FieldName = "Referencia";
            this.gColRefDest.Name = "gColRefDest";
            this.gColRefDest.OptionsColumn.AllowEdit = false;
            this.gColRefDest.OptionsColumn.AllowFocus = false;
            this.gColRefDest.Visible = true;
            this.gColRefDest.VisibleIndex = 1;
            this.gColRefDest.Width = 66;
            // 
            // gColCodProdDest
            // 
            this.gColCodProdDest.Caption = "Cod. produto";
            this.gColCodProdDest.FieldName = "CodigoProdutoGrid";
            this.gColCodProdDest.Name = "gColCodProdDest";
            this.gColCodProdDest.OptionsColumn.AllowEdit = false;
            this.gColCodProdDest.OptionsColumn.AllowFocus = false;
            this.gColCodProdDest.Visible = true;
            this.gColCodProdDest.VisibleIndex = 0;
            // 
            // gColDescricaoDest
            // 
            this.gColDescricaoDest.Caption = "Descrição do produto";
            this.gColDescricaoDest.FieldName = "DescricaoProdutoGrid";
            this.gColDescricaoDest.Name = "gColDescricaoDest";
            this.gColDescricaoDest.OptionsColumn.AllowEdit = false;
            this.gColDescricaoDest.OptionsColumn.AllowFocus = false;
            this.gColDescricaoDest.Visible = true;
            this.gColDescricaoDest.VisibleIndex = 2;
            this.gColDescricaoDest.Width = 193;
            // 
            // gColCorDest
            // 
            this.gColCorDest.Caption = "Cor";
            this.gColCorDest.FieldName = "CorGrid.Descricao";
            this.gColCorDest.Name = "gColCorDest";
            this.gColCorDest.OptionsColumn.AllowEdit = false;
            this.gColCorDest.OptionsColumn.AllowFocus = false;
            this.gColCorDest.Visible = true;
            this.gColCorDest.VisibleIndex = 3;
            this.gColCorDest.Width = 101;
            // 
            // gColSitDest
            // 
            this.gColSitDest.Caption = "Situação";
            this.gColSitDest.FieldName = "SituacaoGrid.Descricao";
            this.gColSitDest.Name = "gColSitDest";
            this.gColSitDest.OptionsColumn.AllowEdit = false;
            this.gColSitDest.OptionsColumn.AllowFocus = false;
            this.gColSitDest.Visible = true;
            this.gColSitDest.VisibleIndex = 4;
            this.gColSitDest.Width = 112;
            // 
            // gColFornDest
            // 
            this.gColFornDest.Caption = "Fornecedor";
            this.gColFornDest.FieldName = "Fornecedor.RazaoSocial";
            this.gColFornDest.Name = "gColFornDest";
            this.gColFornDest.OptionsColumn.AllowEdit = false;
            this.gColFornDest.OptionsColumn.AllowFocus = false;
            this.gColFornDest.Visible = true;
            this.gColFornDest.VisibleIndex = 5;
            this.gColFornDest.Width = 185;
            // 
            // gColQuantDest
            // 
            this.gColQuantDest.Caption = "Quantidade";
            this.gColQuantDest.FieldName = "QuantidadesGrid";
            this.gColQuantDest.Name = "gColQuantDest";
            this.gColQuantDest.OptionsColumn.AllowEdit = false;
            this.gColQuantDest.OptionsColumn.AllowFocus = false;
            this.gColQuantDest.Visible = true;
            this.gColQuantDest.VisibleIndex = 6;
            this.gColQuantDest.Width = 63;
            // 
            // sbLabel12
            // 
            this.sbLabel12.AutoSize = true;
            this.sbLabel12.ID = null;
            this.sbLabel12.Indice = null;
            this.sbLabel12.Limpavel = false;
            this.sbLabel12.Location = new System.Drawing.Point(252, 9);
            this.sbLabel12.Marcado = false;
            this.sbLabel12.Name = "sbLabel12";
            this.sbLabel12.Nome = "sbLabel12";
            this.sbLabel12.Sabre.IndiceGlobalizacao = null;
            this.sbLabel12.Size = new System.Drawing.Size(116, 13);
            this.sbLabel12.TabIndex = 16;
            this.sbLabel12.Text = "Data da Transferência:";
            this.sbLabel12.Valor = "Data da Transferência:";
            this.sbLabel12.ValorInteiro = 0;
            this.sbLabel12.ValorObjeto = "Data da Transferência:";
            // 
            // dteTransferencia
            // 
            this.dteTransferencia.EditValue = null;
            this.dteTransferencia.Enabled = false;
            this.dteTransferencia.Location = new System.Drawing.Point(374, 5);
            this.dteTransferencia.Name = "dteTransferencia";
            this.dteTransferencia.Properties.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.dteTransferencia.Properties.Appearance.Options.UseBackColor = true;
            this.dteTransferencia.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.dteTransferencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTransferencia.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteTransferencia.Size = new System.Drawing.Size(100, 22);
            this.dteTransferencia.TabIndex = 0;
            this.dteTransferencia.TabStop = false;
            // 
            // sbTxtVendPedDestTransf
            // 
            this.sbTxtVendPedDestTransf.Conteudo = "";
            this.sbTxtVendPedDestTransf.ID = null;
            this.sbTxtVendPedDestTransf.Location = new System.Drawing.Point(170, 19);
            this.sbTxtVendPedDestTransf.Marcado = false;
            this.sbTxtVendPedDestTransf.Name = "sbTxtVendPedDestTransf";
            this.sbTxtVendPedDestTransf.Nome = "sbTextNomeVendedorDestino";
            this.sbTxtVendPedDestTransf.ReadOnly = true;
            this.sbTxtVendPedDestTransf.Size = new System.Drawing.Size(368, 20);
            this.sbTxtVendPedDestTransf.TabIndex = 24;
            this.sbTxtVendPedDestTransf.TabStop = false;
            this.sbTxtVendPedDestTransf.Valor = "";
            this.sbTxtVendPedDestTransf.ValorInteiro = 0;
            this.sbTxtVendPedDestTransf.ValorObjeto = "";
            // 
            // sbGroupBox1
            // 
            this.sbGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sbGroupBox1.Bloqueavel = true;
            this.sbGroupBox1.Controls.Add(this.btnPesquisaVendedor);
            this.sbGroupBox1.Controls.Add(this.sbTxtVendPedDestTransf);
            this.sbGroupBox1.Controls.Add(this.sbLabel5);
            this.sbGroupBox1.Controls.Add(this.sbTxtCodVendedorDest);
            this.sbGroupBox1.Enabled = false;
            this.sbGroupBox1.Habilitavel = true;
            this.sbGroupBox1.ID = null;
            this.sbGroupBox1.Indice = null;
            this.sbGroupBox1.Location = new System.Drawing.Point(22, 209);
            this.sbGroupBox1.Marcado = false;
            this.sbGroupBox1.Name = "sbGroupBox1";
            this.sbGroupBox1.Nome = "sbGroupBoxVendedor";
            this.sbGroupBox1.Sabre.IndiceGlobalizacao = null;
            this.sbGroupBox1.Size = new System.Drawing.Size(808, 48);
            this.sbGroupBox1.TabIndex = 5;
            this.sbGroupBox1.TabStop = false;
            this.sbGroupBox1.Text = "Pesquisa Vendedor";
            this.sbGroupBox1.Valor = "Pesquisa Vendedor";
            this.sbGroupBox1.ValorInteiro = 0;
            this.sbGroupBox1.ValorObjeto = "Pesquisa Vendedor";
            // 
            // btnPesquisaVendedor
            // 
            this.btnPesquisaVendedor.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaVendedor.Image")));
            this.btnPesquisaVendedor.Location = new System.Drawing.Point(150, 19);
            this.btnPesquisaVendedor.Name = "btnPesquisaVendedor";
            this.btnPesquisaVendedor.Size = new System.Drawing.Size(20, 20);
            this.btnPesquisaVendedor.TabIndex = 4;
            this.btnPesquisaVendedor.TabStop = false;
            this.btnPesquisaVendedor.UseVisualStyleBackColor = true;
            this.btnPesquisaVendedor.Click += new System.EventHandler(this.btnPesquisaVendedor_Click);
            // 
            // sbLabel5
            // 
            this.sbLabel5.AutoSize = true;
            this.sbLabel5.ID = null;
            this.sbLabel5.Indice = null;
            this.sbLabel5.Limpavel = false;
            this.sbLabel5.Location = new System.Drawing.Point(23, 23);
            this.sbLabel5.Marcado = false;
            this.sbLabel5.Name = "sbLabel5";
            this.sbLabel5.Nome = "sbLabelVendedor";
            this.sbLabel5.Sabre.IndiceGlobalizacao = null;
            this.sbLabel5.Size = new System.Drawing.Size(56, 13);
            this.sbLabel5.TabIndex = 12;
            this.sbLabel5.Text = "Vendedor:";
            this.sbLabel5.Valor = "Vendedor:";
            this.sbLabel5.ValorInteiro = 0;
            this.sbLabel5.ValorObjeto = "Vendedor:";
            // 
            // sbTxtCodVendedorDest
            // 
            this.sbTxtCodVendedorDest.Conteudo = "";
            this.sbTxtCodVendedorDest.ID = null;
            this.sbTxtCodVendedorDest.Location = new System.Drawing.Point(81, 19);
            this.sbTxtCodVendedorDest.Marcado = false;
            this.sbTxtCodVendedorDest.Name = "sbTxtCodVendedorDest";
            this.sbTxtCodVendedorDest.Nome = "sbTextNumPedido";
            this.sbTxtCodVendedorDest.Size = new System.Drawing.Size(70, 20);
            this.sbTxtCodVendedorDest.TabIndex = 6;
            this.sbTxtCodVendedorDest.Valor = "";
            this.sbTxtCodVendedorDest.ValorInteiro = 0;
            this.sbTxtCodVendedorDest.ValorObjeto = "";
            this.sbTxtCodVendedorDest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sbTxtCodVendedorDest_KeyDown);
            this.sbTxtCodVendedorDest.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sbTxtCodVendedorDest_KeyPress);
            // 
            // sbButtonTransferir
            // 
            this.sbButtonTransferir.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.sbButtonTransferir.BackColor = System.Drawing.SystemColors.Control;
            this.sbButtonTransferir.ID = "59828080";
            this.sbButtonTransferir.Limpavel = false;
            this.sbButtonTransferir.Location = new System.Drawing.Point(377, 88);
            this.sbButtonTransferir.Marcado = false;
            this.sbButtonTransferir.Name = "sbButtonTransferir";
            this.sbButtonTransferir.Nome = "sbButtonTransferir";
            this.sbButtonTransferir.Sabre.IndiceGlobalizacao = null;
            this.sbButtonTransferir.Size = new System.Drawing.Size(74, 23);
            this.sbButtonTransferir.TabIndex = 12;
            this.sbButtonTransferir.Text = "Transferir";
            this.sbButtonTransferir.UseVisualStyleBackColor = false;
            this.sbButtonTransferir.Valor = "Transferir";
            this.sbButtonTransferir.ValorInteiro = 0;
            this.sbButtonTransferir.ValorObjeto = "Transferir";
            this.sbButtonTransferir.Click += new System.EventHandler(this.sbButtonTransferir_Click);
            // 
            // sbGroupBox2
            // 
            this.sbGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sbGroupBox2.Bloqueavel = false;
            this.sbGroupBox2.Controls.Add(this.sbTextVendPedDest);
            this.sbGroupBox2.Controls.Add(this.btnPesquisaPedidoDest);
            this.sbGroupBox2.Controls.Add(this.sbLabel6);
            this.sbGroupBox2.Controls.Add(this.sbTextNumPedDest);
            this.sbGroupBox2.Controls.Add(this.sbLabel10);
            this.sbGroupBox2.Controls.Add(this.sbTextIdPedDest);
            this.sbGroupBox2.Controls.Add(this.sbLabel13);
            this.sbGroupBox2.Habilitavel = true;
            this.sbGroupBox2.ID = null;
            this.sbGroupBox2.Indice = null;
            this.sbGroupBox2.Location = new System.Drawing.Point(24, 153);
            this.sbGroupBox2.Marcado = false;
            this.sbGroupBox2.Name = "sbGroupBox2";
            this.sbGroupBox2.Nome = "sbGroupBoxPedido";
            this.sbGroupBox2.Sabre.IndiceGlobalizacao = null;
            this.sbGroupBox2.Size = new System.Drawing.Size(806, 50);
            this.sbGroupBox2.TabIndex = 3;
            this.sbGroupBox2.TabStop = false;
            this.sbGroupBox2.Text = "Pedido Destino";
            this.sbGroupBox2.Valor = "Pedido Destino";
            this.sbGroupBox2.ValorInteiro = 0;
            this.sbGroupBox2.ValorObjeto = "Pedido Destino";
            // 
            // sbTextVendPedDest
            // 
            this.sbTextVendPedDest.Conteudo = "";
            this.sbTextVendPedDest.ID = null;
            this.sbTextVendPedDest.Location = new System.Drawing.Point(478, 19);
            this.sbTextVendPedDest.Marcado = false;
            this.sbTextVendPedDest.Name = "sbTextVendPedDest";
            this.sbTextVendPedDest.Nome = "sbTextEdit6";
            this.sbTextVendPedDest.ReadOnly = true;
            this.sbTextVendPedDest.Size = new System.Drawing.Size(288, 20);
            this.sbTextVendPedDest.TabIndex = 24;
            this.sbTextVendPedDest.TabStop = false;
            this.sbTextVendPedDest.Valor = "";
            this.sbTextVendPedDest.ValorInteiro = 0;
            this.sbTextVendPedDest.ValorObjeto = "";
            // 
            // btnPesquisaPedidoDest
            // 
            this.btnPesquisaPedidoDest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPesquisaPedidoDest.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaPedidoDest.Image")));
            this.btnPesquisaPedidoDest.Location = new System.Drawing.Point(26, 16);
            this.btnPesquisaPedidoDest.Name = "btnPesquisaPedidoDest";
            this.btnPesquisaPedidoDest.Size = new System.Drawing.Size(48, 24);
            this.btnPesquisaPedidoDest.TabIndex = 4;
            this.btnPesquisaPedidoDest.UseVisualStyleBackColor = true;
            this.btnPesquisaPedidoDest.Click += new System.EventHandler(this.btnPesquisaPedidoDest_Click);
            // 
            // sbLabel6
            // 
            this.sbLabel6.AutoSize = true;
            this.sbLabel6.ID = null;
            this.sbLabel6.Indice = null;
            this.sbLabel6.Limpavel = false;
            this.sbLabel6.Location = new System.Drawing.Point(416, 23);
            this.sbLabel6.Marcado = false;
            this.sbLabel6.Name = "sbLabel6";
            this.sbLabel6.Nome = "sbLabelVendedor";
            this.sbLabel6.Sabre.IndiceGlobalizacao = null;
            this.sbLabel6.Size = new System.Drawing.Size(56, 13);
            this.sbLabel6.TabIndex = 12;
            this.sbLabel6.Text = "Vendedor:";
            this.sbLabel6.Valor = "Vendedor:";
            this.sbLabel6.ValorInteiro = 0;
            this.sbLabel6.ValorObjeto = "Vendedor:";
            // 
            // sbTextNumPedDest
            // 
            this.sbTextNumPedDest.Conteudo = "";
            this.sbTextNumPedDest.ID = null;
            this.sbTextNumPedDest.Location = new System.Drawing.Point(315, 19);
            this.sbTextNumPedDest.Marcado = false;
            this.sbTextNumPedDest.Name = "sbTextNumPedDest";
            this.sbTextNumPedDest.Nome = "sbTextNumPedido";
            this.sbTextNumPedDest.ReadOnly = true;
            this.sbTextNumPedDest.Size = new System.Drawing.Size(95, 20);
            this.sbTextNumPedDest.TabIndex = 7;
            this.sbTextNumPedDest.TabStop = false;
            this.sbTextNumPedDest.Valor = "";
            this.sbTextNumPedDest.ValorInteiro = 0;
            this.sbTextNumPedDest.ValorObjeto = "";
            // 
            // sbLabel10
            // 
            this.sbLabel10.AutoSize = true;
            this.sbLabel10.ID = null;
            this.sbLabel10.Indice = null;
            this.sbLabel10.Limpavel = false;
            this.sbLabel10.Location = new System.Drawing.Point(251, 23);
            this.sbLabel10.Marcado = false;
            this.sbLabel10.Name = "sbLabel10";
            this.sbLabel10.Nome = "sbLabel";
            this.sbLabel10.Sabre.IndiceGlobalizacao = null;
            this.sbLabel10.Size = new System.Drawing.Size(58, 13);
            this.sbLabel10.TabIndex = 4;
            this.sbLabel10.Text = "N° Pedido:";
            this.sbLabel10.Valor = "N° Pedido:";
            this.sbLabel10.ValorInteiro = 0;
            this.sbLabel10.ValorObjeto = "N° Pedido:";
            // 
            // sbTextIdPedDest
            // 
            this.sbTextIdPedDest.Conteudo = "";
            this.sbTextIdPedDest.ID = null;
            this.sbTextIdPedDest.Location = new System.Drawing.Point(148, 19);
            this.sbTextIdPedDest.Marcado = false;
            this.sbTextIdPedDest.Name = "sbTextIdPedDest";
            this.sbTextIdPedDest.Nome = "sbTextEdit1";
            this.sbTextIdPedDest.ReadOnly = true;
            this.sbTextIdPedDest.Size = new System.Drawing.Size(97, 20);
            this.sbTextIdPedDest.TabIndex = 3;
            this.sbTextIdPedDest.TabStop = false;
            this.sbTextIdPedDest.Valor = "";
            this.sbTextIdPedDest.ValorInteiro = 0;
            this.sbTextIdPedDest.ValorObjeto = "";
            // 
            // sbLabel13
            // 
            this.sbLabel13.AutoSize = true;
            this.sbLabel13.ID = null;
            this.sbLabel13.Indice = null;
            this.sbLabel13.Limpavel = false;
            this.sbLabel13.Location = new System.Drawing.Point(74, 23);
            this.sbLabel13.Marcado = false;
            this.sbLabel13.Name = "sbLabel13";
            this.sbLabel13.Nome = "sbLabel1";
            this.sbLabel13.Sabre.IndiceGlobalizacao = null;
            this.sbLabel13.Size = new System.Drawing.Size(68, 13);
            this.sbLabel13.TabIndex = 0;
            this.sbLabel13.Text = "Identificador:";
            this.sbLabel13.Valor = "Identificador:";
            this.sbLabel13.ValorInteiro = 0;
            this.sbLabel13.ValorObjeto = "Identificador:";
            // 
            // sbRdBtnPesquisaPedidoDest
            // 
            this.sbRdBtnPesquisaPedidoDest.AutoSize = true;
            this.sbRdBtnPesquisaPedidoDest.Checked = true;
            this.sbRdBtnPesquisaPedidoDest.ID = null;
            this.sbRdBtnPesquisaPedidoDest.Location = new System.Drawing.Point(4, 175);
            this.sbRdBtnPesquisaPedidoDest.Marcado = true;
            this.sbRdBtnPesquisaPedidoDest.Name = "sbRdBtnPesquisaPedidoDest";
            this.sbRdBtnPesquisaPedidoDest.Nome = "sbRadioButtom1";
            this.sbRdBtnPesquisaPedidoDest.Sabre.IndiceGlobalizacao = null;
            this.sbRdBtnPesquisaPedidoDest.Size = new System.Drawing.Size(14, 13);
            this.sbRdBtnPesquisaPedidoDest.TabIndex = 2;
            this.sbRdBtnPesquisaPedidoDest.TabStop = true;
            this.sbRdBtnPesquisaPedidoDest.UseVisualStyleBackColor = true;
            this.sbRdBtnPesquisaPedidoDest.Valor = "True";
            this.sbRdBtnPesquisaPedidoDest.ValorInteiro = 1;
            this.sbRdBtnPesquisaPedidoDest.ValorObjeto = "True";
            this.sbRdBtnPesquisaPedidoDest.CheckedChanged += new System.EventHandler(this.sbRdBtnPesquisaPedido_CheckedChanged);
            // 
            // sbRdBtnPesquisaVendedor
            // 
            this.sbRdBtnPesquisaVendedor.AutoSize = true;
            this.sbRdBtnPesquisaVendedor.ID = null;
            this.sbRdBtnPesquisaVendedor.Location = new System.Drawing.Point(4, 228);
            this.sbRdBtnPesquisaVendedor.Marcado = false;
            this.sbRdBtnPesquisaVendedor.Name = "sbRdBtnPesquisaVendedor";
            this.sbRdBtnPesquisaVendedor.Nome = "sbRadioButtom2";
            this.sbRdBtnPesquisaVendedor.Sabre.IndiceGlobalizacao = null;
            this.sbRdBtnPesquisaVendedor.Size = new System.Drawing.Size(14, 13);
            this.sbRdBtnPesquisaVendedor.TabIndex = 5;
            this.sbRdBtnPesquisaVendedor.UseVisualStyleBackColor = true;
            this.sbRdBtnPesquisaVendedor.Valor = "False";
            this.sbRdBtnPesquisaVendedor.ValorInteiro = 0;
            this.sbRdBtnPesquisaVendedor.ValorObjeto = "False";
            this.sbRdBtnPesquisaVendedor.CheckedChanged += new System.EventHandler(this.sbRdBtnPesquisaVendedor_CheckedChanged);
            // 
            // sbTabPanelTransferenciaItens
            // 
            this.sbTabPanelTransferenciaItens.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.sbTabPanelTransferenciaItens.Bloqueavel = true;
            this.sbTabPanelTransferenciaItens.Controls.Add(this.tabPageTransferenciaItens);
            this.sbTabPanelTransferenciaItens.Controls.Add(this.tabPageEstornoItens);
            this.sbTabPanelTransferenciaItens.Habilitavel = true;
            this.sbTabPanelTransferenciaItens.ID = null;
            this.sbTabPanelTransferenciaItens.Location = new System.Drawing.Point(4, 263);
            this.sbTabPanelTransferenciaItens.Marcado = true;
            this.sbTabPanelTransferenciaItens.Name = "sbTabPanelTransferenciaItens";
            this.sbTabPanelTransferenciaItens.Nome = "sbTabPanelTransferenciaItens";
            this.sbTabPanelTransferenciaItens.SelectedIndex = 0;
            this.sbTabPanelTransferenciaItens.Size = new System.Drawing.Size(826, 396);
            this.sbTabPanelTransferenciaItens.TabIndex = 7;
            this.sbTabPanelTransferenciaItens.Valor = "";
            this.sbTabPanelTransferenciaItens.ValorInteiro = -1;
            this.sbTabPanelTransferenciaItens.ValorObjeto = "";
            // 
            // tabPageTransferenciaItens
            // 
            this.tabPageTransferenciaItens.Controls.Add(this.gridControlPedDest);
            this.tabPageTransferenciaItens.Controls.Add(this.sbButtonTransferir);
            this.tabPageTransferenciaItens.Controls.Add(this.gridControlPedOrig);
            this.tabPageTransferenciaItens.Controls.Add(this.sbLabelObservacao);
            this.tabPageTransferenciaItens.Controls.Add(this.sbTextObservacao);
            this.tabPageTransferenciaItens.Controls.Add(this.sbButtonConcluiTransferir);
            this.tabPageTransferenciaItens.Controls.Add(this.sbBtnCancelar);
            this.tabPageTransferenciaItens.Location = new System.Drawing.Point(4, 22);
            this.tabPageTransferenciaItens.Name = "tabPageTransferenciaItens";
            this.tabPageTransferenciaItens.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTransferenciaItens.Size = new System.Drawing.Size(818, 370);
            this.tabPageTransferenciaItens.TabIndex = 0;
            this.tabPageTransferenciaItens.Text = "Transferência de Itens";
            this.tabPageTransferenciaItens.UseVisualStyleBackColor = true;
            // 
            // tabPageEstornoItens
            // 
            this.tabPageEstornoItens.Controls.Add(this.gridControlEstorno);
            this.tabPageEstornoItens.Controls.Add(this.sbSimButtonEstornTransf);
            this.tabPageEstornoItens.Location = new System.Drawing.Point(4, 22);
            this.tabPageEstornoItens.Name = "tabPageEstornoItens";
            this.tabPageEstornoItens.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEstornoItens.Size = new System.Drawing.Size(818, 370);
            this.tabPageEstornoItens.TabIndex = 1;
            this.tabPageEstornoItens.Text = "Itens Transferidos";
            this.tabPageEstornoItens.UseVisualStyleBackColor = true;
            // 
            // gridControlEstorno
            // 
            this.gridControlEstorno.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gridControlEstorno.DataSource = this.bsEstornoDeItens;
            this.gridControlEstorno.EmbeddedNavigator.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControlEstorno.Location = new System.Drawing.Point(15, 6);
            this.gridControlEstorno.MainView = this.gridViewItensEstorno;
            this.gridControlEstorno.Name = "gridControlEstorno";
            this.gridControlEstorno.Size = new System.Drawing.Size(789, 260);
            this.gridControlEstorno.TabIndex = 13;
            this.gridControlEstorno.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewItensEstorno});
            // 
            // bsEstornoDeItens
            // 
            this.bsEstornoDeItens.DataSource = typeof(GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao.DTOTransferencia);
            // 
            // gridViewItensEstorno
            // 
            this.gridViewItensEstorno.ActiveFilterEnabled = false;
            this.gridViewItensEstorno.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelecionar,
            this.colObservacao,
            this.colIdentificador,
            this.colVendedor,
            this.colDataTransf});
            this.gridViewItensEstorno.GridControl = this.gridControlEstorno;
            this.gridViewItensEstorno.Name = "gridViewItensEstorno";
            this.gridViewItensEstorno.OptionsSelection.MultiSelect = true;
            this.gridViewItensEstorno.OptionsView.ColumnAutoWidth = false;
            this.gridViewItensEstorno.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridViewItensEstorno_CustomDrawColumnHeader);
            this.gridViewItensEstorno.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewItensEstorno_MouseDown);
            this.gridViewItensEstorno.DoubleClick += new System.EventHandler(this.gridViewItensEstorno_DoubleClick);
            // 
            // colSelecionar
            // 
            this.colSelecionar.FieldName = "Selecionar";
            this.colSelecionar.Name = "colSelecionar";
            this.colSelecionar.Visible = true;
            this.colSelecionar.VisibleIndex = 0;
            this.colSelecionar.Width = 20;
            // 
            // colObservacao
            // 
            this.colObservacao.Caption = "Observação";
            this.colObservacao.FieldName = "PedidoTransferencia.Observacao";
            this.colObservacao.Name = "colObservacao";
            this.colObservacao.OptionsColumn.AllowEdit = false;
            this.colObservacao.Visible = true;
            this.colObservacao.VisibleIndex = 4;
            this.colObservacao.Width = 597;
            // 
            // colIdentificador
            // 
            this.colIdentificador.Caption = "Identificador";
            this.colIdentificador.FieldName = "PedidoTransferencia.Identificador";
            this.colIdentificador.Name = "colIdentificador";
            this.colIdentificador.OptionsColumn.AllowEdit = false;
            this.colIdentificador.Visible = true;
            this.colIdentificador.VisibleIndex = 1;
            // 
            // colVendedor
            // 
            this.colVendedor.Caption = "Vendedor";
            this.colVendedor.FieldName = "EntradaEstoque.Vendedor.Nome";
            this.colVendedor.Name = "colVendedor";
            this.colVendedor.OptionsColumn.AllowEdit = false;
            this.colVendedor.Visible = true;
            this.colVendedor.VisibleIndex = 2;
            this.colVendedor.Width = 230;
            // 
            // colDataTransf
            // 
            this.colDataTransf.Caption = "Data da transferência";
            this.colDataTransf.FieldName = "PedidoTransferencia.DataTransferencia";
            this.colDataTransf.Name = "colDataTransf";
            this.colDataTransf.OptionsColumn.AllowEdit = false;
            this.colDataTransf.Visible = true;
            this.colDataTransf.VisibleIndex = 3;
            this.colDataTransf.Width = 118;
            // 
            // TelaTransferenciaPedido
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 659);
            this.Controls.Add(this.sbTabPanelTransferenciaItens);
            this.Controls.Add(this.sbRdBtnPesquisaVendedor);
            this.Controls.Add(this.sbRdBtnPesquisaPedidoDest);
            this.Controls.Add(this.sbGroupBox2);
            this.Controls.Add(this.dteTransferencia);
            this.Controls.Add(this.sbLabel12);
            this.Controls.Add(this.sbLabel11);
            this.Controls.Add(this.sbTextIdTransf);
            this.Controls.Add(this.sbLabelIdTransf);
            this.Controls.Add(this.sbGroupBox1);
            this.Controls.Add(this.sbGroupBoxPedido);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TelaTransferenciaPedido";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transferência de Pedidos";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.sbGroupBoxPedido.ResumeLayout(false);
            this.sbGroupBoxPedido.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataCadPedOrig.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDataCadPedOrig.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPedOrig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItensPedidoOrigem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itensOrigem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPedDest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItensPedidoDestino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itensDestino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTransferencia.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTransferencia.Properties)).EndInit();
            this.sbGroupBox1.ResumeLayout(false);
            this.sbGroupBox1.PerformLayout();
            this.sbGroupBox2.ResumeLayout(false);
            this.sbGroupBox2.PerformLayout();
            this.sbTabPanelTransferenciaItens.ResumeLayout(false);
            this.tabPageTransferenciaItens.ResumeLayout(false);
            this.tabPageTransferenciaItens.PerformLayout();
            this.tabPageEstornoItens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEstorno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEstornoDeItens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewItensEstorno)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGroupBoxPedido;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel1;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabelDataCadastro;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel3;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit sbTextIdPedOrig;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit sbTextNumPedOrig;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabelSituacao;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabelVendedor;
        private DevExpress.XtraGrid.GridControl gridControlPedOrig;
        private DevExpress.XtraGrid.Views.Grid.GridView itensOrigem;
        private System.Windows.Forms.Button btnPesquisarPedOrig;
        private DevExpress.XtraGrid.Columns.GridColumn gColReferenciaOrig;
        private DevExpress.XtraGrid.Columns.GridColumn gColCodProdOrig;
        private DevExpress.XtraGrid.Columns.GridColumn gColDescricaoProdOrig;
        private DevExpress.XtraGrid.Columns.GridColumn gColCorOrig;
        private DevExpress.XtraGrid.Columns.GridColumn gColQuantidadeOrig;
        private DevExpress.XtraGrid.Columns.GridColumn gColSituacaoOrig;
        private DevExpress.XtraGrid.Columns.GridColumn gColFornecedorOrig;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit sbTextClientePedOrig;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel2;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit sbTextVendPedOrig;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabelObservacao;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit sbTextObservacao;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton sbButtonConcluiTransferir;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton sbBtnCancelar;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton sbSimButtonEstornTransf;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabelIdTransf;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit sbTextIdTransf;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel11;
        private DevExpress.XtraGrid.GridControl gridControlPedDest;
        private DevExpress.XtraGrid.Views.Grid.GridView itensDestino;
        private DevExpress.XtraGrid.Columns.GridColumn gColRefDest;
        private DevExpress.XtraGrid.Columns.GridColumn gColCodProdDest;
        private DevExpress.XtraGrid.Columns.GridColumn gColDescricaoDest;
        private DevExpress.XtraGrid.Columns.GridColumn gColCorDest;
        private DevExpress.XtraGrid.Columns.GridColumn gColSitDest;
        private DevExpress.XtraGrid.Columns.GridColumn gColFornDest;
        private DevExpress.XtraGrid.Columns.GridColumn gColQuantDest;
        private DevExpress.XtraGrid.Columns.GridColumn gColCheckBoxPedOrig;
        private DevExpress.XtraGrid.Columns.GridColumn gColCheckBoxPedDest;
        private JalteTia.Apresentacao.Win.Controles.SbComboBox sbCboTipoPedOrig;
        private DevExpress.XtraEditors.DateEdit dteDataCadPedOrig;
        private JalteTia.Apresentacao.Win.Controles.SbComboBox sbCboSituacaoPedOrig;
        private System.Windows.Forms.BindingSource bsItensPedidoOrigem;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel12;
        private DevExpress.XtraEditors.DateEdit dteTransferencia;
        private System.Windows.Forms.BindingSource bsItensPedidoDestino;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit sbTxtVendPedDestTransf;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGroupBox1;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel5;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit sbTxtCodVendedorDest;
        private System.Windows.Forms.Button btnPesquisaVendedor;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton sbButtonTransferir;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGroupBox2;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit sbTextVendPedDest;
        private System.Windows.Forms.Button btnPesquisaPedidoDest;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel6;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit sbTextNumPedDest;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel10;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit sbTextIdPedDest;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel13;
        private JalteTia.Apresentacao.Win.Controles.SbRadioButtom sbRdBtnPesquisaPedidoDest;
        private JalteTia.Apresentacao.Win.Controles.SbRadioButtom sbRdBtnPesquisaVendedor;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbTabledPanel sbTabPanelTransferenciaItens;
        private System.Windows.Forms.TabPage tabPageTransferenciaItens;
        private System.Windows.Forms.TabPage tabPageEstornoItens;
        private DevExpress.XtraGrid.GridControl gridControlEstorno;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewItensEstorno;
        private System.Windows.Forms.BindingSource bsEstornoDeItens;
        private DevExpress.XtraGrid.Columns.GridColumn colSelecionar;
        private DevExpress.XtraGrid.Columns.GridColumn colObservacao;
        private DevExpress.XtraGrid.Columns.GridColumn colIdentificador;
        private DevExpress.XtraGrid.Columns.GridColumn colVendedor;
        private DevExpress.XtraGrid.Columns.GridColumn colDataTransf;
    }
}
