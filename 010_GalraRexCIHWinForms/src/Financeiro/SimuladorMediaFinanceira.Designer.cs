namespace GalraRex.CIH_WinForms.Financeiro {
    partial class SimuladorMediaFinanceira {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimuladorMediaFinanceira));
            this.sbLabel13 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.rdBtnPagamentos = new JalteTia.Apresentacao.Win.Controles.SbRadioButtom();
            this.rdBtnVencimentos = new JalteTia.Apresentacao.Win.Controles.SbRadioButtom();
            this.txtValorTotalSimul = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.txtValorTotalJurosSimul = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.txtTotalDiasSimul = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.txtJurosAoDiaSimul = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.txtJurosVisualizacao = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel9 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel7 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel6 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel5 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel4 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbGroupBox4 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.dtDataSimulacao = new JalteTia.Apresentacao.Win.Controles.SbDateEdit();
            this.sbLabel3 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.txtJuros = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.txtDescricao = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabelIdentificador = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel2 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.txtIdentificador = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel1 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.GroupBoxMedia = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.sbBtnCancelItem = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.btnPesquisarTitulosVencidos = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.btnSalvar = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.txtItemPrazo = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel15 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.dtItemVenc = new JalteTia.Apresentacao.Win.Controles.SbDateEdit();
            this.sbGBgridMedia = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.dtMediaVencPagamento = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.dtMediaVencVencimento = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel17 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel16 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.gridPagamentos = new DevExpress.XtraGrid.GridControl();
            this.bsItensPagamento = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewPag = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColDescricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColVencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColDias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColValor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtMediaDiasPagamento = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.txtMediaValorPagamento = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.gridVencimentos = new DevExpress.XtraGrid.GridControl();
            this.bsItensVencimento = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewVenc = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtMediaDiasVencimento = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.txtMediaValorVencimento = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.btnRemoverItem = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.btnAdicionarItem = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.sbLabel12 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.txtItemDesc = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.txtItemNum = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel11 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.txtItemValor = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel14 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel10 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel18 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.sbGroupBox4.SuspendLayout();
            this.GroupBoxMedia.SuspendLayout();
            this.sbGBgridMedia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPagamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItensPagamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVencimentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItensVencimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewVenc)).BeginInit();
            this.SuspendLayout();
            // 
            // sbLabel13
            // 
            this.sbLabel13.AutoSize = true;
            this.sbLabel13.ID = null;
            this.sbLabel13.Indice = null;
            this.sbLabel13.Limpavel = false;
            this.sbLabel13.Location = new System.Drawing.Point(382, 568);
            this.sbLabel13.Marcado = false;
            this.sbLabel13.Name = "sbLabel13";
            this.sbLabel13.Nome = "sbLabel13";
            this.sbLabel13.Sabre.IndiceGlobalizacao = null;
            this.sbLabel13.Size = new System.Drawing.Size(26, 13);
            this.sbLabel13.TabIndex = 18;
            this.sbLabel13.Text = "dias";
            this.sbLabel13.Valor = "dias";
            this.sbLabel13.ValorInteiro = 0;
            this.sbLabel13.ValorObjeto = "dias";
            // 
            // rdBtnPagamentos
            // 
            this.rdBtnPagamentos.AutoSize = true;
            this.rdBtnPagamentos.ID = null;
            this.rdBtnPagamentos.Location = new System.Drawing.Point(357, 15);
            this.rdBtnPagamentos.Marcado = false;
            this.rdBtnPagamentos.Name = "rdBtnPagamentos";
            this.rdBtnPagamentos.Nome = "rdBtnPagamentos";
            this.rdBtnPagamentos.Sabre.IndiceGlobalizacao = null;
            this.rdBtnPagamentos.Size = new System.Drawing.Size(84, 17);
            this.rdBtnPagamentos.TabIndex = 16;
            this.rdBtnPagamentos.TabStop = true;
            this.rdBtnPagamentos.Text = "Pagamentos";
            this.rdBtnPagamentos.UseVisualStyleBackColor = true;
            this.rdBtnPagamentos.Valor = "False";
            this.rdBtnPagamentos.ValorInteiro = 0;
            this.rdBtnPagamentos.ValorObjeto = "False";
            this.rdBtnPagamentos.CheckedChanged += new System.EventHandler(this.rdBtnPagamentos_CheckedChanged);
            this.rdBtnPagamentos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rdBtnPagamentos_KeyPress);
            // 
            // rdBtnVencimentos
            // 
            this.rdBtnVencimentos.AutoSize = true;
            this.rdBtnVencimentos.ID = null;
            this.rdBtnVencimentos.Location = new System.Drawing.Point(200, 15);
            this.rdBtnVencimentos.Marcado = false;
            this.rdBtnVencimentos.Name = "rdBtnVencimentos";
            this.rdBtnVencimentos.Nome = "rdBtnVencimentos";
            this.rdBtnVencimentos.Sabre.IndiceGlobalizacao = null;
            this.rdBtnVencimentos.Size = new System.Drawing.Size(86, 17);
            this.rdBtnVencimentos.TabIndex = 15;
            this.rdBtnVencimentos.TabStop = true;
            this.rdBtnVencimentos.Text = "Vencimentos";
            this.rdBtnVencimentos.UseVisualStyleBackColor = true;
            this.rdBtnVencimentos.Valor = "False";
            this.rdBtnVencimentos.ValorInteiro = 0;
            this.rdBtnVencimentos.ValorObjeto = "False";
            this.rdBtnVencimentos.CheckedChanged += new System.EventHandler(this.rdBtnVencimentos_CheckedChanged);
            this.rdBtnVencimentos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rdBtnVencimentos_KeyPress);
            // 
            // txtValorTotalSimul
            // 
            this.txtValorTotalSimul.Conteudo = "";
            this.txtValorTotalSimul.ID = null;
            this.txtValorTotalSimul.Location = new System.Drawing.Point(597, 563);
            this.txtValorTotalSimul.Marcado = false;
            this.txtValorTotalSimul.Name = "txtValorTotalSimul";
            this.txtValorTotalSimul.Nome = "txtValorTotalSimul";
            this.txtValorTotalSimul.ReadOnly = true;
            this.txtValorTotalSimul.Size = new System.Drawing.Size(65, 20);
            this.txtValorTotalSimul.TabIndex = 12;
            this.txtValorTotalSimul.TabStop = false;
            this.txtValorTotalSimul.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValorTotalSimul.Valor = "";
            this.txtValorTotalSimul.ValorInteiro = 0;
            this.txtValorTotalSimul.ValorObjeto = "";
            // 
            // txtValorTotalJurosSimul
            // 
            this.txtValorTotalJurosSimul.Conteudo = "";
            this.txtValorTotalJurosSimul.ID = null;
            this.txtValorTotalJurosSimul.Location = new System.Drawing.Point(467, 564);
            this.txtValorTotalJurosSimul.Marcado = false;
            this.txtValorTotalJurosSimul.Name = "txtValorTotalJurosSimul";
            this.txtValorTotalJurosSimul.Nome = "txtValorTotalJurosSimul";
            this.txtValorTotalJurosSimul.ReadOnly = true;
            this.txtValorTotalJurosSimul.Size = new System.Drawing.Size(65, 20);
            this.txtValorTotalJurosSimul.TabIndex = 10;
            this.txtValorTotalJurosSimul.TabStop = false;
            this.txtValorTotalJurosSimul.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValorTotalJurosSimul.Valor = "";
            this.txtValorTotalJurosSimul.ValorInteiro = 0;
            this.txtValorTotalJurosSimul.ValorObjeto = "";
            // 
            // txtTotalDiasSimul
            // 
            this.txtTotalDiasSimul.Conteudo = "";
            this.txtTotalDiasSimul.ID = null;
            this.txtTotalDiasSimul.Location = new System.Drawing.Point(317, 563);
            this.txtTotalDiasSimul.Marcado = false;
            this.txtTotalDiasSimul.Name = "txtTotalDiasSimul";
            this.txtTotalDiasSimul.Nome = "txtTotalDiasSimul";
            this.txtTotalDiasSimul.ReadOnly = true;
            this.txtTotalDiasSimul.Size = new System.Drawing.Size(65, 20);
            this.txtTotalDiasSimul.TabIndex = 9;
            this.txtTotalDiasSimul.TabStop = false;
            this.txtTotalDiasSimul.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalDiasSimul.Valor = "";
            this.txtTotalDiasSimul.ValorInteiro = 0;
            this.txtTotalDiasSimul.ValorObjeto = "";
            // 
            // txtJurosAoDiaSimul
            // 
            this.txtJurosAoDiaSimul.Conteudo = "";
            this.txtJurosAoDiaSimul.ID = null;
            this.txtJurosAoDiaSimul.Location = new System.Drawing.Point(141, 563);
            this.txtJurosAoDiaSimul.Marcado = false;
            this.txtJurosAoDiaSimul.Name = "txtJurosAoDiaSimul";
            this.txtJurosAoDiaSimul.Nome = "txtJurosAoDiaSimul";
            this.txtJurosAoDiaSimul.ReadOnly = true;
            this.txtJurosAoDiaSimul.Size = new System.Drawing.Size(65, 20);
            this.txtJurosAoDiaSimul.TabIndex = 8;
            this.txtJurosAoDiaSimul.TabStop = false;
            this.txtJurosAoDiaSimul.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJurosAoDiaSimul.Valor = "";
            this.txtJurosAoDiaSimul.ValorInteiro = 0;
            this.txtJurosAoDiaSimul.ValorObjeto = "";
            // 
            // txtJurosVisualizacao
            // 
            this.txtJurosVisualizacao.Conteudo = "";
            this.txtJurosVisualizacao.ID = null;
            this.txtJurosVisualizacao.Location = new System.Drawing.Point(20, 563);
            this.txtJurosVisualizacao.Marcado = false;
            this.txtJurosVisualizacao.Name = "txtJurosVisualizacao";
            this.txtJurosVisualizacao.Nome = "txtJurosVisualizacao";
            this.txtJurosVisualizacao.ReadOnly = true;
            this.txtJurosVisualizacao.Size = new System.Drawing.Size(37, 20);
            this.txtJurosVisualizacao.TabIndex = 7;
            this.txtJurosVisualizacao.TabStop = false;
            this.txtJurosVisualizacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtJurosVisualizacao.Valor = "";
            this.txtJurosVisualizacao.ValorInteiro = 0;
            this.txtJurosVisualizacao.ValorObjeto = "";
            // 
            // sbLabel9
            // 
            this.sbLabel9.AutoSize = true;
            this.sbLabel9.ID = null;
            this.sbLabel9.Indice = null;
            this.sbLabel9.Limpavel = false;
            this.sbLabel9.Location = new System.Drawing.Point(550, 568);
            this.sbLabel9.Marcado = false;
            this.sbLabel9.Name = "sbLabel9";
            this.sbLabel9.Nome = "sbLabel9";
            this.sbLabel9.Sabre.IndiceGlobalizacao = null;
            this.sbLabel9.Size = new System.Drawing.Size(47, 13);
            this.sbLabel9.TabIndex = 6;
            this.sbLabel9.Text = "total: R$";
            this.sbLabel9.Valor = "total: R$";
            this.sbLabel9.ValorInteiro = 0;
            this.sbLabel9.ValorObjeto = "total: R$";
            // 
            // sbLabel7
            // 
            this.sbLabel7.AutoSize = true;
            this.sbLabel7.ID = null;
            this.sbLabel7.Indice = null;
            this.sbLabel7.Limpavel = false;
            this.sbLabel7.Location = new System.Drawing.Point(418, 568);
            this.sbLabel7.Marcado = false;
            this.sbLabel7.Name = "sbLabel7";
            this.sbLabel7.Nome = "sbLabel7";
            this.sbLabel7.Sabre.IndiceGlobalizacao = null;
            this.sbLabel7.Size = new System.Drawing.Size(50, 13);
            this.sbLabel7.TabIndex = 4;
            this.sbLabel7.Text = "valor: R$";
            this.sbLabel7.Valor = "valor: R$";
            this.sbLabel7.ValorInteiro = 0;
            this.sbLabel7.ValorObjeto = "valor: R$";
            // 
            // sbLabel6
            // 
            this.sbLabel6.AutoSize = true;
            this.sbLabel6.ID = null;
            this.sbLabel6.Indice = null;
            this.sbLabel6.Limpavel = false;
            this.sbLabel6.Location = new System.Drawing.Point(255, 568);
            this.sbLabel6.Marcado = false;
            this.sbLabel6.Name = "sbLabel6";
            this.sbLabel6.Nome = "sbLabel6";
            this.sbLabel6.Sabre.IndiceGlobalizacao = null;
            this.sbLabel6.Size = new System.Drawing.Size(62, 13);
            this.sbLabel6.TabIndex = 3;
            this.sbLabel6.Text = "total de: R$";
            this.sbLabel6.Valor = "total de: R$";
            this.sbLabel6.ValorInteiro = 0;
            this.sbLabel6.ValorObjeto = "total de: R$";
            // 
            // sbLabel5
            // 
            this.sbLabel5.AutoSize = true;
            this.sbLabel5.ID = null;
            this.sbLabel5.Indice = null;
            this.sbLabel5.Limpavel = false;
            this.sbLabel5.Location = new System.Drawing.Point(207, 568);
            this.sbLabel5.Marcado = false;
            this.sbLabel5.Name = "sbLabel5";
            this.sbLabel5.Nome = "sbLabel5";
            this.sbLabel5.Sabre.IndiceGlobalizacao = null;
            this.sbLabel5.Size = new System.Drawing.Size(36, 13);
            this.sbLabel5.TabIndex = 2;
            this.sbLabel5.Text = "ao dia";
            this.sbLabel5.Valor = "ao dia";
            this.sbLabel5.ValorInteiro = 0;
            this.sbLabel5.ValorObjeto = "ao dia";
            // 
            // sbLabel4
            // 
            this.sbLabel4.AutoSize = true;
            this.sbLabel4.ID = null;
            this.sbLabel4.Indice = null;
            this.sbLabel4.Limpavel = false;
            this.sbLabel4.Location = new System.Drawing.Point(59, 568);
            this.sbLabel4.Marcado = false;
            this.sbLabel4.Name = "sbLabel4";
            this.sbLabel4.Nome = "sbLabel4";
            this.sbLabel4.Sabre.IndiceGlobalizacao = null;
            this.sbLabel4.Size = new System.Drawing.Size(38, 13);
            this.sbLabel4.TabIndex = 1;
            this.sbLabel4.Text = "%  juro";
            this.sbLabel4.Valor = "%  juro";
            this.sbLabel4.ValorInteiro = 0;
            this.sbLabel4.ValorObjeto = "%  juro";
            // 
            // sbGroupBox4
            // 
            this.sbGroupBox4.Bloqueavel = false;
            this.sbGroupBox4.Controls.Add(this.dtDataSimulacao);
            this.sbGroupBox4.Controls.Add(this.sbLabel3);
            this.sbGroupBox4.Controls.Add(this.txtJuros);
            this.sbGroupBox4.Controls.Add(this.txtDescricao);
            this.sbGroupBox4.Controls.Add(this.sbLabelIdentificador);
            this.sbGroupBox4.Controls.Add(this.sbLabel2);
            this.sbGroupBox4.Controls.Add(this.txtIdentificador);
            this.sbGroupBox4.Controls.Add(this.sbLabel1);
            this.sbGroupBox4.Habilitavel = true;
            this.sbGroupBox4.ID = null;
            this.sbGroupBox4.Indice = null;
            this.sbGroupBox4.Location = new System.Drawing.Point(6, 0);
            this.sbGroupBox4.Marcado = false;
            this.sbGroupBox4.Name = "sbGroupBox4";
            this.sbGroupBox4.Nome = "sbGroupBox4";
            this.sbGroupBox4.Sabre.IndiceGlobalizacao = null;
            this.sbGroupBox4.Size = new System.Drawing.Size(668, 65);
            this.sbGroupBox4.TabIndex = 12;
            this.sbGroupBox4.TabStop = false;
            this.sbGroupBox4.Valor = "";
            this.sbGroupBox4.ValorInteiro = 0;
            this.sbGroupBox4.ValorObjeto = "";
            // 
            // dtDataSimulacao
            // 
            this.dtDataSimulacao.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataSimulacao.Habilitado = true;
            this.dtDataSimulacao.Habilitavel = false;
            this.dtDataSimulacao.ID = null;
            this.dtDataSimulacao.Location = new System.Drawing.Point(241, 14);
            this.dtDataSimulacao.Marcado = false;
            this.dtDataSimulacao.Name = "dtDataSimulacao";
            this.dtDataSimulacao.Nome = "dtDataSimulacao";
            this.dtDataSimulacao.Size = new System.Drawing.Size(82, 20);
            this.dtDataSimulacao.TabIndex = 101;
            this.dtDataSimulacao.TabStop = false;
            this.dtDataSimulacao.Valor = "16/04/2013";
            this.dtDataSimulacao.ValorInteiro = 0;
            this.dtDataSimulacao.ValorObjeto = new System.DateTime(2013, 4, 16, 0, 0, 0, 0);
            this.dtDataSimulacao.Value = new System.DateTime(2013, 4, 16, 0, 0, 0, 0);
            // 
            // sbLabel3
            // 
            this.sbLabel3.AutoSize = true;
            this.sbLabel3.ID = null;
            this.sbLabel3.Indice = null;
            this.sbLabel3.Limpavel = false;
            this.sbLabel3.Location = new System.Drawing.Point(11, 44);
            this.sbLabel3.Marcado = false;
            this.sbLabel3.Name = "sbLabel3";
            this.sbLabel3.Nome = "sbLabel3";
            this.sbLabel3.Sabre.IndiceGlobalizacao = null;
            this.sbLabel3.Size = new System.Drawing.Size(35, 13);
            this.sbLabel3.TabIndex = 17;
            this.sbLabel3.Text = "Juros:";
            this.sbLabel3.Valor = "Juros:";
            this.sbLabel3.ValorInteiro = 0;
            this.sbLabel3.ValorObjeto = "Juros:";
            // 
            // txtJuros
            // 
            this.txtJuros.Conteudo = "";
            this.txtJuros.ID = null;
            this.txtJuros.Location = new System.Drawing.Point(79, 40);
            this.txtJuros.Marcado = false;
            this.txtJuros.Name = "txtJuros";
            this.txtJuros.Nome = "txtJuros";
            this.txtJuros.Size = new System.Drawing.Size(100, 20);
            this.txtJuros.TabIndex = 0;
            this.txtJuros.Valor = "";
            this.txtJuros.ValorInteiro = 0;
            this.txtJuros.ValorObjeto = "";
            this.txtJuros.TextChanged += new System.EventHandler(this.txtJuros_TextChanged);
            this.txtJuros.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJuros_KeyPress);
            // 
            // txtDescricao
            // 
            this.txtDescricao.Conteudo = "";
            this.txtDescricao.ID = null;
            this.txtDescricao.Location = new System.Drawing.Point(241, 40);
            this.txtDescricao.Marcado = false;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Nome = "sbTxtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(421, 20);
            this.txtDescricao.TabIndex = 1;
            this.txtDescricao.Valor = "";
            this.txtDescricao.ValorInteiro = 0;
            this.txtDescricao.ValorObjeto = "";
            this.txtDescricao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDescricao_KeyPress);
            // 
            // sbLabelIdentificador
            // 
            this.sbLabelIdentificador.AutoSize = true;
            this.sbLabelIdentificador.ID = null;
            this.sbLabelIdentificador.Indice = null;
            this.sbLabelIdentificador.Limpavel = false;
            this.sbLabelIdentificador.Location = new System.Drawing.Point(9, 22);
            this.sbLabelIdentificador.Marcado = false;
            this.sbLabelIdentificador.Name = "sbLabelIdentificador";
            this.sbLabelIdentificador.Nome = "sbLabelIdentificador";
            this.sbLabelIdentificador.Sabre.IndiceGlobalizacao = null;
            this.sbLabelIdentificador.Size = new System.Drawing.Size(68, 13);
            this.sbLabelIdentificador.TabIndex = 10;
            this.sbLabelIdentificador.Text = "Identificador:";
            this.sbLabelIdentificador.Valor = "Identificador:";
            this.sbLabelIdentificador.ValorInteiro = 0;
            this.sbLabelIdentificador.ValorObjeto = "Identificador:";
            // 
            // sbLabel2
            // 
            this.sbLabel2.AutoSize = true;
            this.sbLabel2.ID = null;
            this.sbLabel2.Indice = null;
            this.sbLabel2.Limpavel = false;
            this.sbLabel2.Location = new System.Drawing.Point(185, 44);
            this.sbLabel2.Marcado = false;
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Nome = "sbLabel2";
            this.sbLabel2.Sabre.IndiceGlobalizacao = null;
            this.sbLabel2.Size = new System.Drawing.Size(58, 13);
            this.sbLabel2.TabIndex = 14;
            this.sbLabel2.Text = "Descrição:";
            this.sbLabel2.Valor = "Descrição:";
            this.sbLabel2.ValorInteiro = 0;
            this.sbLabel2.ValorObjeto = "Descrição:";
            // 
            // txtIdentificador
            // 
            this.txtIdentificador.Conteudo = "";
            this.txtIdentificador.ID = null;
            this.txtIdentificador.Location = new System.Drawing.Point(79, 15);
            this.txtIdentificador.Marcado = false;
            this.txtIdentificador.Name = "txtIdentificador";
            this.txtIdentificador.Nome = "sbTxtIdentificador";
            this.txtIdentificador.ReadOnly = true;
            this.txtIdentificador.Size = new System.Drawing.Size(100, 20);
            this.txtIdentificador.TabIndex = 100;
            this.txtIdentificador.TabStop = false;
            this.txtIdentificador.Valor = "";
            this.txtIdentificador.ValorInteiro = 0;
            this.txtIdentificador.ValorObjeto = "";
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.ID = null;
            this.sbLabel1.Indice = null;
            this.sbLabel1.Limpavel = false;
            this.sbLabel1.Location = new System.Drawing.Point(185, 22);
            this.sbLabel1.Marcado = false;
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Nome = "sbLabel1";
            this.sbLabel1.Sabre.IndiceGlobalizacao = null;
            this.sbLabel1.Size = new System.Drawing.Size(33, 13);
            this.sbLabel1.TabIndex = 12;
            this.sbLabel1.Text = "Data:";
            this.sbLabel1.Valor = "Data:";
            this.sbLabel1.ValorInteiro = 0;
            this.sbLabel1.ValorObjeto = "Data:";
            // 
            // GroupBoxMedia
            // 
            this.GroupBoxMedia.Bloqueavel = true;
            this.GroupBoxMedia.Controls.Add(this.sbBtnCancelItem);
            this.GroupBoxMedia.Controls.Add(this.btnPesquisarTitulosVencidos);
            this.GroupBoxMedia.Controls.Add(this.btnSalvar);
            this.GroupBoxMedia.Controls.Add(this.txtItemPrazo);
            this.GroupBoxMedia.Controls.Add(this.rdBtnPagamentos);
            this.GroupBoxMedia.Controls.Add(this.sbLabel15);
            this.GroupBoxMedia.Controls.Add(this.dtItemVenc);
            this.GroupBoxMedia.Controls.Add(this.rdBtnVencimentos);
            this.GroupBoxMedia.Controls.Add(this.sbGBgridMedia);
            this.GroupBoxMedia.Controls.Add(this.btnRemoverItem);
            this.GroupBoxMedia.Controls.Add(this.btnAdicionarItem);
            this.GroupBoxMedia.Controls.Add(this.sbLabel12);
            this.GroupBoxMedia.Controls.Add(this.txtItemDesc);
            this.GroupBoxMedia.Controls.Add(this.txtItemNum);
            this.GroupBoxMedia.Controls.Add(this.sbLabel11);
            this.GroupBoxMedia.Controls.Add(this.txtItemValor);
            this.GroupBoxMedia.Controls.Add(this.sbLabel14);
            this.GroupBoxMedia.Controls.Add(this.sbLabel10);
            this.GroupBoxMedia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupBoxMedia.Habilitavel = true;
            this.GroupBoxMedia.ID = null;
            this.GroupBoxMedia.Indice = null;
            this.GroupBoxMedia.Location = new System.Drawing.Point(6, 65);
            this.GroupBoxMedia.Marcado = false;
            this.GroupBoxMedia.Name = "GroupBoxMedia";
            this.GroupBoxMedia.Nome = "GroupBoxMedia";
            this.GroupBoxMedia.Sabre.IndiceGlobalizacao = null;
            this.GroupBoxMedia.Size = new System.Drawing.Size(668, 492);
            this.GroupBoxMedia.TabIndex = 19;
            this.GroupBoxMedia.TabStop = false;
            this.GroupBoxMedia.Valor = "";
            this.GroupBoxMedia.ValorInteiro = 0;
            this.GroupBoxMedia.ValorObjeto = "";
            // 
            // sbBtnCancelItem
            // 
            this.sbBtnCancelItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sbBtnCancelItem.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.sbBtnCancelItem.ID = "3915288";
            this.sbBtnCancelItem.Image = ((System.Drawing.Image)(resources.GetObject("sbBtnCancelItem.Image")));
            this.sbBtnCancelItem.Limpavel = false;
            this.sbBtnCancelItem.Location = new System.Drawing.Point(95, 10);
            this.sbBtnCancelItem.Marcado = false;
            this.sbBtnCancelItem.Name = "sbBtnCancelItem";
            this.sbBtnCancelItem.Nome = "sbBtnCancelItem";
            this.sbBtnCancelItem.Sabre.IndiceGlobalizacao = null;
            this.sbBtnCancelItem.Size = new System.Drawing.Size(30, 30);
            this.sbBtnCancelItem.TabIndex = 11;
            this.toolTip1.SetToolTip(this.sbBtnCancelItem, "Limpar campos");
            this.sbBtnCancelItem.UseVisualStyleBackColor = true;
            this.sbBtnCancelItem.Valor = "";
            this.sbBtnCancelItem.ValorInteiro = 0;
            this.sbBtnCancelItem.ValorObjeto = "";
            this.sbBtnCancelItem.Click += new System.EventHandler(this.sbBtnCancelItem_Click);
            // 
            // btnPesquisarTitulosVencidos
            // 
            this.btnPesquisarTitulosVencidos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisarTitulosVencidos.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPesquisarTitulosVencidos.ID = "39895053";
            this.btnPesquisarTitulosVencidos.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisarTitulosVencidos.Image")));
            this.btnPesquisarTitulosVencidos.Limpavel = false;
            this.btnPesquisarTitulosVencidos.Location = new System.Drawing.Point(122, 9);
            this.btnPesquisarTitulosVencidos.Marcado = false;
            this.btnPesquisarTitulosVencidos.Name = "btnPesquisarTitulosVencidos";
            this.btnPesquisarTitulosVencidos.Nome = "btnPesquisarTitulosVencidos";
            this.btnPesquisarTitulosVencidos.Sabre.IndiceGlobalizacao = null;
            this.btnPesquisarTitulosVencidos.Size = new System.Drawing.Size(30, 30);
            this.btnPesquisarTitulosVencidos.TabIndex = 12;
            this.toolTip1.SetToolTip(this.btnPesquisarTitulosVencidos, "Pesquisa documentos do financeiro");
            this.btnPesquisarTitulosVencidos.UseVisualStyleBackColor = true;
            this.btnPesquisarTitulosVencidos.Valor = "";
            this.btnPesquisarTitulosVencidos.ValorInteiro = 0;
            this.btnPesquisarTitulosVencidos.ValorObjeto = "";
            this.btnPesquisarTitulosVencidos.Click += new System.EventHandler(this.btnPesquisarTitulosVencidos_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Enabled = false;
            this.btnSalvar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalvar.ForeColor = System.Drawing.SystemColors.Control;
            this.btnSalvar.Habilitavel = false;
            this.btnSalvar.ID = "14618889";
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSalvar.Limpavel = false;
            this.btnSalvar.Location = new System.Drawing.Point(68, 9);
            this.btnSalvar.Marcado = false;
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Nome = "btnSalvar";
            this.btnSalvar.Sabre.IndiceGlobalizacao = null;
            this.btnSalvar.Size = new System.Drawing.Size(30, 30);
            this.btnSalvar.TabIndex = 10;
            this.toolTip1.SetToolTip(this.btnSalvar, "Salvar edição de documento");
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Valor = "";
            this.btnSalvar.ValorInteiro = 0;
            this.btnSalvar.ValorObjeto = "";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // txtItemPrazo
            // 
            this.txtItemPrazo.Conteudo = "";
            this.txtItemPrazo.ID = null;
            this.txtItemPrazo.Location = new System.Drawing.Point(206, 72);
            this.txtItemPrazo.Marcado = false;
            this.txtItemPrazo.Name = "txtItemPrazo";
            this.txtItemPrazo.Nome = "txtItemPrazo";
            this.txtItemPrazo.Size = new System.Drawing.Size(80, 20);
            this.txtItemPrazo.TabIndex = 6;
            this.txtItemPrazo.Valor = "";
            this.txtItemPrazo.ValorInteiro = 0;
            this.txtItemPrazo.ValorObjeto = "";
            this.txtItemPrazo.TextChanged += new System.EventHandler(this.txtItemPrazo_TextChanged);
            this.txtItemPrazo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemPrazo_KeyPress);
            // 
            // sbLabel15
            // 
            this.sbLabel15.AutoSize = true;
            this.sbLabel15.ID = null;
            this.sbLabel15.Indice = null;
            this.sbLabel15.Limpavel = false;
            this.sbLabel15.Location = new System.Drawing.Point(145, 79);
            this.sbLabel15.Marcado = false;
            this.sbLabel15.Name = "sbLabel15";
            this.sbLabel15.Nome = "sbLabel15";
            this.sbLabel15.Sabre.IndiceGlobalizacao = null;
            this.sbLabel15.Size = new System.Drawing.Size(37, 13);
            this.sbLabel15.TabIndex = 26;
            this.sbLabel15.Text = "Prazo:";
            this.sbLabel15.Valor = "Prazo:";
            this.sbLabel15.ValorInteiro = 0;
            this.sbLabel15.ValorObjeto = "Prazo:";
            // 
            // dtItemVenc
            // 
            this.dtItemVenc.Checked = false;
            this.dtItemVenc.CustomFormat = "";
            this.dtItemVenc.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtItemVenc.Habilitado = true;
            this.dtItemVenc.ID = null;
            this.dtItemVenc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtItemVenc.Location = new System.Drawing.Point(359, 72);
            this.dtItemVenc.Marcado = false;
            this.dtItemVenc.Name = "dtItemVenc";
            this.dtItemVenc.Nome = "dtItemVenc";
            this.dtItemVenc.Size = new System.Drawing.Size(82, 20);
            this.dtItemVenc.TabIndex = 25;
            this.dtItemVenc.Valor = "22/05/2013";
            this.dtItemVenc.ValorInteiro = 0;
            this.dtItemVenc.ValorObjeto = new System.DateTime(2013, 5, 22, 0, 0, 0, 0);
            this.dtItemVenc.Value = new System.DateTime(2013, 4, 4, 0, 0, 0, 0);
            this.dtItemVenc.ValueChanged += new System.EventHandler(this.dtItemVenc_ValueChanged);
            // 
            // sbGBgridMedia
            // 
            this.sbGBgridMedia.Bloqueavel = true;
            this.sbGBgridMedia.Controls.Add(this.dtMediaVencPagamento);
            this.sbGBgridMedia.Controls.Add(this.dtMediaVencVencimento);
            this.sbGBgridMedia.Controls.Add(this.sbLabel17);
            this.sbGBgridMedia.Controls.Add(this.sbLabel16);
            this.sbGBgridMedia.Controls.Add(this.gridPagamentos);
            this.sbGBgridMedia.Controls.Add(this.txtMediaDiasPagamento);
            this.sbGBgridMedia.Controls.Add(this.txtMediaValorPagamento);
            this.sbGBgridMedia.Controls.Add(this.gridVencimentos);
            this.sbGBgridMedia.Controls.Add(this.txtMediaDiasVencimento);
            this.sbGBgridMedia.Controls.Add(this.txtMediaValorVencimento);
            this.sbGBgridMedia.Habilitavel = true;
            this.sbGBgridMedia.ID = null;
            this.sbGBgridMedia.Indice = null;
            this.sbGBgridMedia.Location = new System.Drawing.Point(8, 95);
            this.sbGBgridMedia.Marcado = false;
            this.sbGBgridMedia.Name = "sbGBgridMedia";
            this.sbGBgridMedia.Nome = "sbGBgridMedia";
            this.sbGBgridMedia.Sabre.IndiceGlobalizacao = null;
            this.sbGBgridMedia.Size = new System.Drawing.Size(654, 389);
            this.sbGBgridMedia.TabIndex = 23;
            this.sbGBgridMedia.TabStop = false;
            this.sbGBgridMedia.Valor = "";
            this.sbGBgridMedia.ValorInteiro = 0;
            this.sbGBgridMedia.ValorObjeto = "";
            // 
            // dtMediaVencPagamento
            // 
            this.dtMediaVencPagamento.Conteudo = null;
            this.dtMediaVencPagamento.ID = null;
            this.dtMediaVencPagamento.Location = new System.Drawing.Point(386, 360);
            this.dtMediaVencPagamento.Marcado = false;
            this.dtMediaVencPagamento.Name = "dtMediaVencPagamento";
            this.dtMediaVencPagamento.Nome = "dtMediaVencPagamento";
            this.dtMediaVencPagamento.ReadOnly = true;
            this.dtMediaVencPagamento.Size = new System.Drawing.Size(85, 20);
            this.dtMediaVencPagamento.TabIndex = 110;
            this.dtMediaVencPagamento.TabStop = false;
            this.dtMediaVencPagamento.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dtMediaVencPagamento.Valor = "";
            this.dtMediaVencPagamento.ValorInteiro = 0;
            this.dtMediaVencPagamento.ValorObjeto = null;
            // 
            // dtMediaVencVencimento
            // 
            this.dtMediaVencVencimento.Conteudo = null;
            this.dtMediaVencVencimento.ID = null;
            this.dtMediaVencVencimento.Location = new System.Drawing.Point(386, 175);
            this.dtMediaVencVencimento.Marcado = false;
            this.dtMediaVencVencimento.Name = "dtMediaVencVencimento";
            this.dtMediaVencVencimento.Nome = "dtMediaVencVencimento";
            this.dtMediaVencVencimento.ReadOnly = true;
            this.dtMediaVencVencimento.Size = new System.Drawing.Size(85, 20);
            this.dtMediaVencVencimento.TabIndex = 106;
            this.dtMediaVencVencimento.TabStop = false;
            this.dtMediaVencVencimento.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dtMediaVencVencimento.Valor = "";
            this.dtMediaVencVencimento.ValorInteiro = 0;
            this.dtMediaVencVencimento.ValorObjeto = null;
            // 
            // sbLabel17
            // 
            this.sbLabel17.AutoSize = true;
            this.sbLabel17.ID = null;
            this.sbLabel17.Indice = null;
            this.sbLabel17.Limpavel = false;
            this.sbLabel17.Location = new System.Drawing.Point(6, 199);
            this.sbLabel17.Marcado = false;
            this.sbLabel17.Name = "sbLabel17";
            this.sbLabel17.Nome = "sbLabel17";
            this.sbLabel17.Sabre.IndiceGlobalizacao = null;
            this.sbLabel17.Size = new System.Drawing.Size(66, 13);
            this.sbLabel17.TabIndex = 26;
            this.sbLabel17.Text = "Pagamentos";
            this.sbLabel17.Valor = "Pagamentos";
            this.sbLabel17.ValorInteiro = 0;
            this.sbLabel17.ValorObjeto = "Pagamentos";
            // 
            // sbLabel16
            // 
            this.sbLabel16.AutoSize = true;
            this.sbLabel16.ID = null;
            this.sbLabel16.Indice = null;
            this.sbLabel16.Limpavel = false;
            this.sbLabel16.Location = new System.Drawing.Point(6, 14);
            this.sbLabel16.Marcado = false;
            this.sbLabel16.Name = "sbLabel16";
            this.sbLabel16.Nome = "sbLabel16";
            this.sbLabel16.Sabre.IndiceGlobalizacao = null;
            this.sbLabel16.Size = new System.Drawing.Size(68, 13);
            this.sbLabel16.TabIndex = 25;
            this.sbLabel16.Text = "Vencimentos";
            this.sbLabel16.Valor = "Vencimentos";
            this.sbLabel16.ValorInteiro = 0;
            this.sbLabel16.ValorObjeto = "Vencimentos";
            // 
            // gridPagamentos
            // 
            this.gridPagamentos.DataSource = this.bsItensPagamento;
            this.gridPagamentos.Location = new System.Drawing.Point(6, 215);
            this.gridPagamentos.MainView = this.gridViewPag;
            this.gridPagamentos.Name = "gridPagamentos";
            this.gridPagamentos.Size = new System.Drawing.Size(642, 143);
            this.gridPagamentos.TabIndex = 109;
            this.gridPagamentos.TabStop = false;
            this.gridPagamentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPag});
            this.gridPagamentos.DoubleClick += new System.EventHandler(this.gridPagamentos_DoubleClick);
            // 
            // bsItensPagamento
            // 
            this.bsItensPagamento.DataSource = typeof(GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro.IItemMediaFinanceira);
            this.bsItensPagamento.CurrentChanged += new System.EventHandler(this.bsItensPagamento_CurrentChanged);
            // 
            // gridViewPag
            // 
            this.gridViewPag.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColNum,
            this.gColDescricao,
            this.gColVencimento,
            this.gColDias,
            this.gColValor});
            this.gridViewPag.GridControl = this.gridPagamentos;
            this.gridViewPag.GroupPanelText = "Documentos para pagamento";
            this.gridViewPag.Name = "gridViewPag";
            this.gridViewPag.OptionsBehavior.Editable = false;
            // 
            // gColNum
            // 
            this.gColNum.Caption = "Número";
            this.gColNum.FieldName = "Numero";
            this.gColNum.Name = "gColNum";
            this.gColNum.Visible = true;
            this.gColNum.VisibleIndex = 0;
            this.gColNum.Width = 60;
            // 
            // gColDescricao
            // 
            this.gColDescricao.Caption = "Descrição";
            this.gColDescricao.FieldName = "Descricao";
            this.gColDescricao.Name = "gColDescricao";
            this.gColDescricao.Visible = true;
            this.gColDescricao.VisibleIndex = 1;
            this.gColDescricao.Width = 303;
            // 
            // gColVencimento
            // 
            this.gColVencimento.AppearanceCell.Options.UseTextOptions = true;
            this.gColVencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gColVencimento.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gColVencimento.Caption = "Vencimento";
            this.gColVencimento.FieldName = "DataVencimento";
            this.gColVencimento.Name = "gColVencimento";
            this.gColVencimento.Visible = true;
            this.gColVencimento.VisibleIndex = 2;
            this.gColVencimento.Width = 90;
            // 
            // gColDias
            // 
            this.gColDias.Caption = "Dias";
            this.gColDias.FieldName = "Dias";
            this.gColDias.Name = "gColDias";
            this.gColDias.Visible = true;
            this.gColDias.VisibleIndex = 3;
            this.gColDias.Width = 80;
            // 
            // gColValor
            // 
            this.gColValor.Caption = "Valor";
            this.gColValor.DisplayFormat.FormatString = "R$#,##0.00";
            this.gColValor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gColValor.FieldName = "Valor";
            this.gColValor.Name = "gColValor";
            this.gColValor.Visible = true;
            this.gColValor.VisibleIndex = 4;
            this.gColValor.Width = 93;
            // 
            // txtMediaDiasPagamento
            // 
            this.txtMediaDiasPagamento.Conteudo = "";
            this.txtMediaDiasPagamento.ID = null;
            this.txtMediaDiasPagamento.Location = new System.Drawing.Point(471, 360);
            this.txtMediaDiasPagamento.Marcado = false;
            this.txtMediaDiasPagamento.Name = "txtMediaDiasPagamento";
            this.txtMediaDiasPagamento.Nome = "txtMediaDiasPagamento";
            this.txtMediaDiasPagamento.ReadOnly = true;
            this.txtMediaDiasPagamento.Size = new System.Drawing.Size(78, 20);
            this.txtMediaDiasPagamento.TabIndex = 111;
            this.txtMediaDiasPagamento.TabStop = false;
            this.txtMediaDiasPagamento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMediaDiasPagamento.Valor = "";
            this.txtMediaDiasPagamento.ValorInteiro = 0;
            this.txtMediaDiasPagamento.ValorObjeto = "";
            // 
            // txtMediaValorPagamento
            // 
            this.txtMediaValorPagamento.Conteudo = "";
            this.txtMediaValorPagamento.ID = null;
            this.txtMediaValorPagamento.Location = new System.Drawing.Point(550, 360);
            this.txtMediaValorPagamento.Marcado = false;
            this.txtMediaValorPagamento.Name = "txtMediaValorPagamento";
            this.txtMediaValorPagamento.Nome = "txtMediaValorPagamento";
            this.txtMediaValorPagamento.ReadOnly = true;
            this.txtMediaValorPagamento.Size = new System.Drawing.Size(98, 20);
            this.txtMediaValorPagamento.TabIndex = 113;
            this.txtMediaValorPagamento.TabStop = false;
            this.txtMediaValorPagamento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMediaValorPagamento.Valor = "";
            this.txtMediaValorPagamento.ValorInteiro = 0;
            this.txtMediaValorPagamento.ValorObjeto = "";
            // 
            // gridVencimentos
            // 
            this.gridVencimentos.DataSource = this.bsItensVencimento;
            this.gridVencimentos.Location = new System.Drawing.Point(6, 30);
            this.gridVencimentos.MainView = this.gridViewVenc;
            this.gridVencimentos.Name = "gridVencimentos";
            this.gridVencimentos.Size = new System.Drawing.Size(642, 143);
            this.gridVencimentos.TabIndex = 105;
            this.gridVencimentos.TabStop = false;
            this.gridVencimentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewVenc});
            this.gridVencimentos.DoubleClick += new System.EventHandler(this.gridVencimentos_DoubleClick);
            // 
            // bsItensVencimento
            // 
            this.bsItensVencimento.DataSource = typeof(GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro.IItemMediaFinanceira);
            this.bsItensVencimento.CurrentChanged += new System.EventHandler(this.bsItensVencimento_CurrentChanged);
            // 
            // gridViewVenc
            // 
            this.gridViewVenc.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNum,
            this.colDescricao,
            this.colVencimento,
            this.colDias,
            this.colValor});
            this.gridViewVenc.GridControl = this.gridVencimentos;
            this.gridViewVenc.GroupPanelText = "Documentos vencidos";
            this.gridViewVenc.Name = "gridViewVenc";
            this.gridViewVenc.OptionsBehavior.Editable = false;
            // 
            // colNum
            // 
            this.colNum.Caption = "Número";
            this.colNum.FieldName = "Numero";
            this.colNum.Name = "colNum";
            this.colNum.Visible = true;
            this.colNum.VisibleIndex = 0;
            this.colNum.Width = 60;
            // 
            // colDescricao
            // 
            this.colDescricao.Caption = "Descrição";
            this.colDescricao.FieldName = "Descricao";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.Visible = true;
            this.colDescricao.VisibleIndex = 1;
            this.colDescricao.Width = 303;
            // 
            // colVencimento
            // 
            this.colVencimento.AppearanceCell.Options.UseTextOptions = true;
            this.colVencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVencimento.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colVencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.colVencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVencimento.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colVencimento.Caption = "Vencimento";
            this.colVencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.colVencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colVencimento.FieldName = "DataVencimento";
            this.colVencimento.Name = "colVencimento";
            this.colVencimento.Visible = true;
            this.colVencimento.VisibleIndex = 2;
            this.colVencimento.Width = 89;
            // 
            // colDias
            // 
            this.colDias.Caption = "Dias";
            this.colDias.FieldName = "Dias";
            this.colDias.Name = "colDias";
            this.colDias.Visible = true;
            this.colDias.VisibleIndex = 3;
            this.colDias.Width = 80;
            // 
            // colValor
            // 
            this.colValor.Caption = "Valor";
            this.colValor.DisplayFormat.FormatString = "R$#,##0.00";
            this.colValor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colValor.FieldName = "Valor";
            this.colValor.Name = "colValor";
            this.colValor.Visible = true;
            this.colValor.VisibleIndex = 4;
            this.colValor.Width = 93;
            // 
            // txtMediaDiasVencimento
            // 
            this.txtMediaDiasVencimento.Conteudo = "";
            this.txtMediaDiasVencimento.ID = null;
            this.txtMediaDiasVencimento.Location = new System.Drawing.Point(471, 175);
            this.txtMediaDiasVencimento.Marcado = false;
            this.txtMediaDiasVencimento.Name = "txtMediaDiasVencimento";
            this.txtMediaDiasVencimento.Nome = "txtMediaDiasVencimento";
            this.txtMediaDiasVencimento.ReadOnly = true;
            this.txtMediaDiasVencimento.Size = new System.Drawing.Size(78, 20);
            this.txtMediaDiasVencimento.TabIndex = 107;
            this.txtMediaDiasVencimento.TabStop = false;
            this.txtMediaDiasVencimento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMediaDiasVencimento.Valor = "";
            this.txtMediaDiasVencimento.ValorInteiro = 0;
            this.txtMediaDiasVencimento.ValorObjeto = "";
            // 
            // txtMediaValorVencimento
            // 
            this.txtMediaValorVencimento.Conteudo = "";
            this.txtMediaValorVencimento.ID = null;
            this.txtMediaValorVencimento.Location = new System.Drawing.Point(550, 175);
            this.txtMediaValorVencimento.Marcado = false;
            this.txtMediaValorVencimento.Name = "txtMediaValorVencimento";
            this.txtMediaValorVencimento.Nome = "txtMediaValorVencimento";
            this.txtMediaValorVencimento.ReadOnly = true;
            this.txtMediaValorVencimento.Size = new System.Drawing.Size(98, 20);
            this.txtMediaValorVencimento.TabIndex = 108;
            this.txtMediaValorVencimento.TabStop = false;
            this.txtMediaValorVencimento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMediaValorVencimento.Valor = "";
            this.txtMediaValorVencimento.ValorInteiro = 0;
            this.txtMediaValorVencimento.ValorObjeto = "";
            // 
            // btnRemoverItem
            // 
            this.btnRemoverItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoverItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)), true);
            this.btnRemoverItem.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRemoverItem.ID = "33441756";
            this.btnRemoverItem.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoverItem.Image")));
            this.btnRemoverItem.Limpavel = false;
            this.btnRemoverItem.Location = new System.Drawing.Point(35, 10);
            this.btnRemoverItem.Marcado = false;
            this.btnRemoverItem.Name = "btnRemoverItem";
            this.btnRemoverItem.Nome = "btnRemoverItem";
            this.btnRemoverItem.Sabre.IndiceGlobalizacao = null;
            this.btnRemoverItem.Size = new System.Drawing.Size(30, 30);
            this.btnRemoverItem.TabIndex = 9;
            this.toolTip1.SetToolTip(this.btnRemoverItem, "Remover documento");
            this.btnRemoverItem.UseVisualStyleBackColor = true;
            this.btnRemoverItem.Valor = "";
            this.btnRemoverItem.ValorInteiro = 0;
            this.btnRemoverItem.ValorObjeto = "";
            this.btnRemoverItem.Click += new System.EventHandler(this.btnRemoverItem_Click);
            // 
            // btnAdicionarItem
            // 
            this.btnAdicionarItem.Enabled = false;
            this.btnAdicionarItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdicionarItem.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdicionarItem.ID = "8130476";
            this.btnAdicionarItem.Image = ((System.Drawing.Image)(resources.GetObject("btnAdicionarItem.Image")));
            this.btnAdicionarItem.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdicionarItem.Limpavel = false;
            this.btnAdicionarItem.Location = new System.Drawing.Point(8, 9);
            this.btnAdicionarItem.Marcado = false;
            this.btnAdicionarItem.Name = "btnAdicionarItem";
            this.btnAdicionarItem.Nome = "btnAdicionarItem";
            this.btnAdicionarItem.Sabre.IndiceGlobalizacao = null;
            this.btnAdicionarItem.Size = new System.Drawing.Size(30, 30);
            this.btnAdicionarItem.TabIndex = 8;
            this.toolTip1.SetToolTip(this.btnAdicionarItem, "Adicionar documento");
            this.btnAdicionarItem.UseVisualStyleBackColor = true;
            this.btnAdicionarItem.Valor = "";
            this.btnAdicionarItem.ValorInteiro = 0;
            this.btnAdicionarItem.ValorObjeto = "";
            this.btnAdicionarItem.Click += new System.EventHandler(this.btnAdicionarItem_Click);
            // 
            // sbLabel12
            // 
            this.sbLabel12.AutoSize = true;
            this.sbLabel12.ID = null;
            this.sbLabel12.Indice = null;
            this.sbLabel12.Limpavel = false;
            this.sbLabel12.Location = new System.Drawing.Point(13, 79);
            this.sbLabel12.Marcado = false;
            this.sbLabel12.Name = "sbLabel12";
            this.sbLabel12.Nome = "sbLabel12";
            this.sbLabel12.Sabre.IndiceGlobalizacao = null;
            this.sbLabel12.Size = new System.Drawing.Size(34, 13);
            this.sbLabel12.TabIndex = 14;
            this.sbLabel12.Text = "Valor:";
            this.sbLabel12.Valor = "Valor:";
            this.sbLabel12.ValorInteiro = 0;
            this.sbLabel12.ValorObjeto = "Valor:";
            // 
            // txtItemDesc
            // 
            this.txtItemDesc.Conteudo = "";
            this.txtItemDesc.ID = null;
            this.txtItemDesc.Location = new System.Drawing.Point(206, 49);
            this.txtItemDesc.Marcado = false;
            this.txtItemDesc.Name = "txtItemDesc";
            this.txtItemDesc.Nome = "txtItemDesc";
            this.txtItemDesc.Size = new System.Drawing.Size(445, 20);
            this.txtItemDesc.TabIndex = 4;
            this.txtItemDesc.Valor = "";
            this.txtItemDesc.ValorInteiro = 0;
            this.txtItemDesc.ValorObjeto = "";
            this.txtItemDesc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemDesc_KeyPress);
            // 
            // txtItemNum
            // 
            this.txtItemNum.Conteudo = "";
            this.txtItemNum.ID = null;
            this.txtItemNum.Location = new System.Drawing.Point(61, 49);
            this.txtItemNum.Marcado = false;
            this.txtItemNum.Name = "txtItemNum";
            this.txtItemNum.Nome = "txtItemNum";
            this.txtItemNum.Size = new System.Drawing.Size(75, 20);
            this.txtItemNum.TabIndex = 3;
            this.txtItemNum.Valor = "";
            this.txtItemNum.ValorInteiro = 0;
            this.txtItemNum.ValorObjeto = "";
            this.txtItemNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemNum_KeyPress);
            // 
            // sbLabel11
            // 
            this.sbLabel11.AutoSize = true;
            this.sbLabel11.ID = null;
            this.sbLabel11.Indice = null;
            this.sbLabel11.Limpavel = false;
            this.sbLabel11.Location = new System.Drawing.Point(145, 56);
            this.sbLabel11.Marcado = false;
            this.sbLabel11.Name = "sbLabel11";
            this.sbLabel11.Nome = "sbLabel11";
            this.sbLabel11.Sabre.IndiceGlobalizacao = null;
            this.sbLabel11.Size = new System.Drawing.Size(58, 13);
            this.sbLabel11.TabIndex = 13;
            this.sbLabel11.Text = "Descrição:";
            this.sbLabel11.Valor = "Descrição:";
            this.sbLabel11.ValorInteiro = 0;
            this.sbLabel11.ValorObjeto = "Descrição:";
            // 
            // txtItemValor
            // 
            this.txtItemValor.Conteudo = "";
            this.txtItemValor.ID = null;
            this.txtItemValor.Location = new System.Drawing.Point(61, 72);
            this.txtItemValor.Marcado = false;
            this.txtItemValor.Name = "txtItemValor";
            this.txtItemValor.Nome = "txtItemValor";
            this.txtItemValor.Size = new System.Drawing.Size(75, 20);
            this.txtItemValor.TabIndex = 5;
            this.txtItemValor.Valor = "";
            this.txtItemValor.ValorInteiro = 0;
            this.txtItemValor.ValorObjeto = "";
            this.txtItemValor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemValor_KeyPress);
            // 
            // sbLabel14
            // 
            this.sbLabel14.AutoSize = true;
            this.sbLabel14.ID = null;
            this.sbLabel14.Indice = null;
            this.sbLabel14.Limpavel = false;
            this.sbLabel14.Location = new System.Drawing.Point(292, 79);
            this.sbLabel14.Marcado = false;
            this.sbLabel14.Name = "sbLabel14";
            this.sbLabel14.Nome = "sbLabel10";
            this.sbLabel14.Sabre.IndiceGlobalizacao = null;
            this.sbLabel14.Size = new System.Drawing.Size(66, 13);
            this.sbLabel14.TabIndex = 16;
            this.sbLabel14.Text = "Vencimento:";
            this.sbLabel14.Valor = "Vencimento:";
            this.sbLabel14.ValorInteiro = 0;
            this.sbLabel14.ValorObjeto = "Vencimento:";
            // 
            // sbLabel10
            // 
            this.sbLabel10.AutoSize = true;
            this.sbLabel10.ID = null;
            this.sbLabel10.Indice = null;
            this.sbLabel10.Limpavel = false;
            this.sbLabel10.Location = new System.Drawing.Point(13, 56);
            this.sbLabel10.Marcado = false;
            this.sbLabel10.Name = "sbLabel10";
            this.sbLabel10.Nome = "sbLabel10";
            this.sbLabel10.Sabre.IndiceGlobalizacao = null;
            this.sbLabel10.Size = new System.Drawing.Size(47, 13);
            this.sbLabel10.TabIndex = 12;
            this.sbLabel10.Text = "Número:";
            this.sbLabel10.Valor = "Número:";
            this.sbLabel10.ValorInteiro = 0;
            this.sbLabel10.ValorObjeto = "Número:";
            // 
            // sbLabel18
            // 
            this.sbLabel18.AutoSize = true;
            this.sbLabel18.ID = null;
            this.sbLabel18.Indice = null;
            this.sbLabel18.Limpavel = false;
            this.sbLabel18.Location = new System.Drawing.Point(119, 568);
            this.sbLabel18.Marcado = false;
            this.sbLabel18.Name = "sbLabel18";
            this.sbLabel18.Nome = "sbLabel18";
            this.sbLabel18.Sabre.IndiceGlobalizacao = null;
            this.sbLabel18.Size = new System.Drawing.Size(21, 13);
            this.sbLabel18.TabIndex = 27;
            this.sbLabel18.Text = "R$";
            this.sbLabel18.Valor = "R$";
            this.sbLabel18.ValorInteiro = 0;
            this.sbLabel18.ValorObjeto = "R$";
            // 
            // SimuladorMediaFinanceira
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sbLabel18);
            this.Controls.Add(this.GroupBoxMedia);
            this.Controls.Add(this.sbLabel13);
            this.Controls.Add(this.sbGroupBox4);
            this.Controls.Add(this.txtValorTotalJurosSimul);
            this.Controls.Add(this.sbLabel4);
            this.Controls.Add(this.txtValorTotalSimul);
            this.Controls.Add(this.sbLabel5);
            this.Controls.Add(this.sbLabel6);
            this.Controls.Add(this.sbLabel7);
            this.Controls.Add(this.txtTotalDiasSimul);
            this.Controls.Add(this.txtJurosAoDiaSimul);
            this.Controls.Add(this.sbLabel9);
            this.Controls.Add(this.txtJurosVisualizacao);
            this.Name = "SimuladorMediaFinanceira";
            this.Size = new System.Drawing.Size(684, 590);
            this.sbGroupBox4.ResumeLayout(false);
            this.sbGroupBox4.PerformLayout();
            this.GroupBoxMedia.ResumeLayout(false);
            this.GroupBoxMedia.PerformLayout();
            this.sbGBgridMedia.ResumeLayout(false);
            this.sbGBgridMedia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPagamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItensPagamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridVencimentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItensVencimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewVenc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtValorTotalSimul;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtValorTotalJurosSimul;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtTotalDiasSimul;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtJurosAoDiaSimul;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtJurosVisualizacao;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel9;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel7;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel6;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel5;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel4;
        private JalteTia.Apresentacao.Win.Controles.SbRadioButtom rdBtnPagamentos;
        private JalteTia.Apresentacao.Win.Controles.SbRadioButtom rdBtnVencimentos;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGroupBox4;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel3;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtJuros;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtDescricao;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabelIdentificador;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel2;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtIdentificador;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel1;
        private JalteTia.Apresentacao.Win.Controles.SbDateEdit dtDataSimulacao;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel13;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox GroupBoxMedia;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtItemPrazo;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel15;
        private JalteTia.Apresentacao.Win.Controles.SbDateEdit dtItemVenc;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGBgridMedia;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel17;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel16;
        private DevExpress.XtraGrid.GridControl gridPagamentos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPag;
        private DevExpress.XtraGrid.Columns.GridColumn gColNum;
        private DevExpress.XtraGrid.Columns.GridColumn gColDescricao;
        private DevExpress.XtraGrid.Columns.GridColumn gColVencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gColDias;
        private DevExpress.XtraGrid.Columns.GridColumn gColValor;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtMediaDiasPagamento;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtMediaValorPagamento;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtMediaDiasVencimento;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtMediaValorVencimento;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton btnRemoverItem;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton btnAdicionarItem;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel12;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtItemDesc;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtItemNum;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel11;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtItemValor;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel14;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel10;
        private System.Windows.Forms.BindingSource bsItensPagamento;
        private System.Windows.Forms.BindingSource bsItensVencimento;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton btnSalvar;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton btnPesquisarTitulosVencidos;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel18;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton sbBtnCancelItem;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit dtMediaVencPagamento;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit dtMediaVencVencimento;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.XtraGrid.GridControl gridVencimentos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewVenc;
        private DevExpress.XtraGrid.Columns.GridColumn colNum;
        private DevExpress.XtraGrid.Columns.GridColumn colDescricao;
        private DevExpress.XtraGrid.Columns.GridColumn colVencimento;
        private DevExpress.XtraGrid.Columns.GridColumn colDias;
        private DevExpress.XtraGrid.Columns.GridColumn colValor;
    }
}
