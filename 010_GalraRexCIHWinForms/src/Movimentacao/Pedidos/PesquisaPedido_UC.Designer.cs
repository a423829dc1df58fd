namespace GalraRex.CIH_WinForms.Movimentacao.Pedidos
{
   partial class PesquisaPedido_UC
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

      #region Component Designer generated code

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PesquisaPedido_UC));
         this.grpCriterio = new System.Windows.Forms.GroupBox();
         this.btnLimpar = new System.Windows.Forms.Button();
         this.cboTipoPedido3 = new System.Windows.Forms.ComboBox();
         this.cboTipoPedido2 = new System.Windows.Forms.ComboBox();
         this.cboTipoPedido = new System.Windows.Forms.ComboBox();
         this.cboCriterio3 = new System.Windows.Forms.ComboBox();
         this.lblDataInicial3 = new System.Windows.Forms.Label();
         this.dteDataInicial3 = new DevExpress.XtraEditors.DateEdit();
         this.lblDataFinal3 = new System.Windows.Forms.Label();
         this.dteDataFinal3 = new DevExpress.XtraEditors.DateEdit();
         this.txtCriterio3 = new System.Windows.Forms.TextBox();
         this.cboSituacao3 = new System.Windows.Forms.ComboBox();
         this.cboCriterio2 = new System.Windows.Forms.ComboBox();
         this.lblDataInicial2 = new System.Windows.Forms.Label();
         this.dteDataInicial2 = new DevExpress.XtraEditors.DateEdit();
         this.lblDataFinal2 = new System.Windows.Forms.Label();
         this.dteDataFinal2 = new DevExpress.XtraEditors.DateEdit();
         this.txtCriterio2 = new System.Windows.Forms.TextBox();
         this.cboSituacao2 = new System.Windows.Forms.ComboBox();
         this.btnPesquisar = new System.Windows.Forms.Button();
         this.cboCriterio = new System.Windows.Forms.ComboBox();
         this.lblDataInicial = new System.Windows.Forms.Label();
         this.dteDataInicial = new DevExpress.XtraEditors.DateEdit();
         this.lblDataFinal = new System.Windows.Forms.Label();
         this.dteDataFinal = new DevExpress.XtraEditors.DateEdit();
         this.txtCriterio = new System.Windows.Forms.TextBox();
         this.cboSituacao = new System.Windows.Forms.ComboBox();
         this.iRepresentacaoPedidoBindingSource = new System.Windows.Forms.BindingSource(this.components);
         this.grid = new DevExpress.XtraGrid.GridControl();
         this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
         this.colSelecionado = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colIdentificador = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colNumero = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colDataCadastro = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colTipo = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colSituacao = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colDataPedido = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colDataPrevisaoEntrega = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colDataColeta = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colNumeroOrdemColeta = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colDataSaida = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colObservacoes = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colDataUltimaAtualizacao = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colDataUltimaMudancaSituacao = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colResponsavelAcompanhamento = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colCliente = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colVendedor = new DevExpress.XtraGrid.Columns.GridColumn();
         this.colResponsavelFaturamento = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
         this.colPedido = new DevExpress.XtraGrid.Columns.GridColumn();
         this.btnLayoutPadraoGrid = new System.Windows.Forms.Button();
         this.toolTip = new System.Windows.Forms.ToolTip(this.components);
         this.grpCriterio.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataInicial3.Properties.VistaTimeProperties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataInicial3.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataFinal3.Properties.VistaTimeProperties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataFinal3.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataInicial2.Properties.VistaTimeProperties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataInicial2.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataFinal2.Properties.VistaTimeProperties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataFinal2.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataInicial.Properties.VistaTimeProperties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataInicial.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataFinal.Properties.VistaTimeProperties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataFinal.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.iRepresentacaoPedidoBindingSource)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
         this.SuspendLayout();
         // 
         // grpCriterio
         // 
         this.grpCriterio.Controls.Add(this.btnLimpar);
         this.grpCriterio.Controls.Add(this.cboTipoPedido3);
         this.grpCriterio.Controls.Add(this.cboTipoPedido2);
         this.grpCriterio.Controls.Add(this.cboTipoPedido);
         this.grpCriterio.Controls.Add(this.cboCriterio3);
         this.grpCriterio.Controls.Add(this.lblDataInicial3);
         this.grpCriterio.Controls.Add(this.dteDataInicial3);
         this.grpCriterio.Controls.Add(this.lblDataFinal3);
         this.grpCriterio.Controls.Add(this.dteDataFinal3);
         this.grpCriterio.Controls.Add(this.txtCriterio3);
         this.grpCriterio.Controls.Add(this.cboSituacao3);
         this.grpCriterio.Controls.Add(this.cboCriterio2);
         this.grpCriterio.Controls.Add(this.lblDataInicial2);
         this.grpCriterio.Controls.Add(this.dteDataInicial2);
         this.grpCriterio.Controls.Add(this.lblDataFinal2);
         this.grpCriterio.Controls.Add(this.dteDataFinal2);
         this.grpCriterio.Controls.Add(this.txtCriterio2);
         this.grpCriterio.Controls.Add(this.cboSituacao2);
         this.grpCriterio.Controls.Add(this.btnPesquisar);
         this.grpCriterio.Controls.Add(this.cboCriterio);
         this.grpCriterio.Controls.Add(this.lblDataInicial);
         this.grpCriterio.Controls.Add(this.dteDataInicial);
         this.grpCriterio.Controls.Add(this.lblDataFinal);
         this.grpCriterio.Controls.Add(this.dteDataFinal);
         this.grpCriterio.Controls.Add(this.txtCriterio);
         this.grpCriterio.Controls.Add(this.cboSituacao);
         this.grpCriterio.Dock = System.Windows.Forms.DockStyle.Top;
         this.grpCriterio.Location = new System.Drawing.Point(0, 0);
         this.grpCriterio.Name = "grpCriterio";
         this.grpCriterio.Size = new System.Drawing.Size(925, 102);
         this.grpCriterio.TabIndex = 0;
         this.grpCriterio.TabStop = false;
         this.grpCriterio.Text = "Critérios";
         // 
         // btnLimpar
         // 
         this.btnLimpar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.btnLimpar.Dock = System.Windows.Forms.DockStyle.Right;
         this.btnLimpar.Image = global::GalraRex.CIH_WinForms.Properties.Resources.vassoura_limpeza;
         this.btnLimpar.Location = new System.Drawing.Point(786, 16);
         this.btnLimpar.Name = "btnLimpar";
         this.btnLimpar.Size = new System.Drawing.Size(68, 83);
         this.btnLimpar.TabIndex = 18;
         this.btnLimpar.TabStop = false;
         this.btnLimpar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.toolTip.SetToolTip(this.btnLimpar, "Limpar informações dos critérios de pesquisa.");
         this.btnLimpar.UseVisualStyleBackColor = true;
         this.btnLimpar.Click += new System.EventHandler(this.btnLimpar_Click);
         // 
         // cboTipoPedido3
         // 
         this.cboTipoPedido3.FormattingEnabled = true;
         this.cboTipoPedido3.Location = new System.Drawing.Point(229, 71);
         this.cboTipoPedido3.Name = "cboTipoPedido3";
         this.cboTipoPedido3.Size = new System.Drawing.Size(260, 21);
         this.cboTipoPedido3.TabIndex = 22;
         this.cboTipoPedido3.Visible = false;
         // 
         // cboTipoPedido2
         // 
         this.cboTipoPedido2.FormattingEnabled = true;
         this.cboTipoPedido2.Location = new System.Drawing.Point(229, 45);
         this.cboTipoPedido2.Name = "cboTipoPedido2";
         this.cboTipoPedido2.Size = new System.Drawing.Size(260, 21);
         this.cboTipoPedido2.TabIndex = 21;
         this.cboTipoPedido2.Visible = false;
         // 
         // cboTipoPedido
         // 
         this.cboTipoPedido.FormattingEnabled = true;
         this.cboTipoPedido.Location = new System.Drawing.Point(229, 16);
         this.cboTipoPedido.Name = "cboTipoPedido";
         this.cboTipoPedido.Size = new System.Drawing.Size(260, 21);
         this.cboTipoPedido.TabIndex = 20;
         this.cboTipoPedido.Visible = false;
         // 
         // cboCriterio3
         // 
         this.cboCriterio3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboCriterio3.FormattingEnabled = true;
         this.cboCriterio3.Location = new System.Drawing.Point(22, 71);
         this.cboCriterio3.Name = "cboCriterio3";
         this.cboCriterio3.Size = new System.Drawing.Size(175, 21);
         this.cboCriterio3.TabIndex = 4;
         this.cboCriterio3.SelectedIndexChanged += new System.EventHandler(this.cboCriterio3_SelectedIndexChanged);
         // 
         // lblDataInicial3
         // 
         this.lblDataInicial3.AutoSize = true;
         this.lblDataInicial3.Location = new System.Drawing.Point(232, 75);
         this.lblDataInicial3.Name = "lblDataInicial3";
         this.lblDataInicial3.Size = new System.Drawing.Size(58, 13);
         this.lblDataInicial3.TabIndex = 14;
         this.lblDataInicial3.Text = "A partir de:";
         this.lblDataInicial3.Visible = false;
         // 
         // dteDataInicial3
         // 
         this.dteDataInicial3.EditValue = null;
         this.dteDataInicial3.Location = new System.Drawing.Point(296, 70);
         this.dteDataInicial3.Name = "dteDataInicial3";
         this.dteDataInicial3.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
         this.dteDataInicial3.Properties.Appearance.Options.UseForeColor = true;
         this.dteDataInicial3.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
         this.dteDataInicial3.Properties.AppearanceDisabled.Options.UseBackColor = true;
         this.dteDataInicial3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
         this.dteDataInicial3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.dteDataInicial3.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
         this.dteDataInicial3.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.dteDataInicial3.Size = new System.Drawing.Size(161, 22);
         this.dteDataInicial3.TabIndex = 15;
         this.dteDataInicial3.Visible = false;
         this.dteDataInicial3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dteDataInicial3_KeyPress);
         // 
         // lblDataFinal3
         // 
         this.lblDataFinal3.AutoSize = true;
         this.lblDataFinal3.Location = new System.Drawing.Point(463, 75);
         this.lblDataFinal3.Name = "lblDataFinal3";
         this.lblDataFinal3.Size = new System.Drawing.Size(26, 13);
         this.lblDataFinal3.TabIndex = 16;
         this.lblDataFinal3.Text = "Até:";
         this.lblDataFinal3.Visible = false;
         // 
         // dteDataFinal3
         // 
         this.dteDataFinal3.EditValue = null;
         this.dteDataFinal3.Location = new System.Drawing.Point(491, 69);
         this.dteDataFinal3.Name = "dteDataFinal3";
         this.dteDataFinal3.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
         this.dteDataFinal3.Properties.Appearance.Options.UseForeColor = true;
         this.dteDataFinal3.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
         this.dteDataFinal3.Properties.AppearanceDisabled.Options.UseBackColor = true;
         this.dteDataFinal3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
         this.dteDataFinal3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.dteDataFinal3.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
         this.dteDataFinal3.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.dteDataFinal3.Size = new System.Drawing.Size(161, 22);
         this.dteDataFinal3.TabIndex = 17;
         this.dteDataFinal3.Visible = false;
         this.dteDataFinal3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dteDataFinal3_KeyPress);
         // 
         // txtCriterio3
         // 
         this.txtCriterio3.Location = new System.Drawing.Point(229, 71);
         this.txtCriterio3.Name = "txtCriterio3";
         this.txtCriterio3.Size = new System.Drawing.Size(414, 20);
         this.txtCriterio3.TabIndex = 5;
         this.txtCriterio3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCriterio3_KeyPress);
         // 
         // cboSituacao3
         // 
         this.cboSituacao3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboSituacao3.FormattingEnabled = true;
         this.cboSituacao3.Location = new System.Drawing.Point(229, 71);
         this.cboSituacao3.Name = "cboSituacao3";
         this.cboSituacao3.Size = new System.Drawing.Size(414, 21);
         this.cboSituacao3.TabIndex = 9;
         this.cboSituacao3.Visible = false;
         this.cboSituacao3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSituacao3_KeyPress);
         // 
         // cboCriterio2
         // 
         this.cboCriterio2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboCriterio2.FormattingEnabled = true;
         this.cboCriterio2.Location = new System.Drawing.Point(22, 44);
         this.cboCriterio2.Name = "cboCriterio2";
         this.cboCriterio2.Size = new System.Drawing.Size(175, 21);
         this.cboCriterio2.TabIndex = 2;
         this.cboCriterio2.SelectedIndexChanged += new System.EventHandler(this.cboCriterio2_SelectedIndexChanged);
         // 
         // lblDataInicial2
         // 
         this.lblDataInicial2.AutoSize = true;
         this.lblDataInicial2.Location = new System.Drawing.Point(232, 48);
         this.lblDataInicial2.Name = "lblDataInicial2";
         this.lblDataInicial2.Size = new System.Drawing.Size(58, 13);
         this.lblDataInicial2.TabIndex = 10;
         this.lblDataInicial2.Text = "A partir de:";
         this.lblDataInicial2.Visible = false;
         // 
         // dteDataInicial2
         // 
         this.dteDataInicial2.EditValue = null;
         this.dteDataInicial2.Location = new System.Drawing.Point(296, 43);
         this.dteDataInicial2.Name = "dteDataInicial2";
         this.dteDataInicial2.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
         this.dteDataInicial2.Properties.Appearance.Options.UseForeColor = true;
         this.dteDataInicial2.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
         this.dteDataInicial2.Properties.AppearanceDisabled.Options.UseBackColor = true;
         this.dteDataInicial2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
         this.dteDataInicial2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.dteDataInicial2.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
         this.dteDataInicial2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.dteDataInicial2.Size = new System.Drawing.Size(161, 22);
         this.dteDataInicial2.TabIndex = 11;
         this.dteDataInicial2.Visible = false;
         // 
         // lblDataFinal2
         // 
         this.lblDataFinal2.AutoSize = true;
         this.lblDataFinal2.Location = new System.Drawing.Point(463, 48);
         this.lblDataFinal2.Name = "lblDataFinal2";
         this.lblDataFinal2.Size = new System.Drawing.Size(26, 13);
         this.lblDataFinal2.TabIndex = 12;
         this.lblDataFinal2.Text = "Até:";
         this.lblDataFinal2.Visible = false;
         // 
         // dteDataFinal2
         // 
         this.dteDataFinal2.EditValue = null;
         this.dteDataFinal2.Location = new System.Drawing.Point(491, 42);
         this.dteDataFinal2.Name = "dteDataFinal2";
         this.dteDataFinal2.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
         this.dteDataFinal2.Properties.Appearance.Options.UseForeColor = true;
         this.dteDataFinal2.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
         this.dteDataFinal2.Properties.AppearanceDisabled.Options.UseBackColor = true;
         this.dteDataFinal2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
         this.dteDataFinal2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.dteDataFinal2.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
         this.dteDataFinal2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.dteDataFinal2.Size = new System.Drawing.Size(161, 22);
         this.dteDataFinal2.TabIndex = 13;
         this.dteDataFinal2.Visible = false;
         this.dteDataFinal2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dteDataFinal2_KeyPress);
         // 
         // txtCriterio2
         // 
         this.txtCriterio2.Location = new System.Drawing.Point(229, 44);
         this.txtCriterio2.Name = "txtCriterio2";
         this.txtCriterio2.Size = new System.Drawing.Size(414, 20);
         this.txtCriterio2.TabIndex = 3;
         this.txtCriterio2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCriterio2_KeyPress);
         // 
         // cboSituacao2
         // 
         this.cboSituacao2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboSituacao2.FormattingEnabled = true;
         this.cboSituacao2.Location = new System.Drawing.Point(229, 44);
         this.cboSituacao2.Name = "cboSituacao2";
         this.cboSituacao2.Size = new System.Drawing.Size(414, 21);
         this.cboSituacao2.TabIndex = 19;
         this.cboSituacao2.Visible = false;
         this.cboSituacao2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSituacao2_KeyPress);
         // 
         // btnPesquisar
         // 
         this.btnPesquisar.Dock = System.Windows.Forms.DockStyle.Right;
         this.btnPesquisar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.btnPesquisar.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisar.Image")));
         this.btnPesquisar.Location = new System.Drawing.Point(854, 16);
         this.btnPesquisar.Name = "btnPesquisar";
         this.btnPesquisar.Size = new System.Drawing.Size(68, 83);
         this.btnPesquisar.TabIndex = 18;
         this.btnPesquisar.TabStop = false;
         this.btnPesquisar.UseVisualStyleBackColor = true;
         this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
         // 
         // cboCriterio
         // 
         this.cboCriterio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboCriterio.FormattingEnabled = true;
         this.cboCriterio.Location = new System.Drawing.Point(22, 17);
         this.cboCriterio.Name = "cboCriterio";
         this.cboCriterio.Size = new System.Drawing.Size(175, 21);
         this.cboCriterio.TabIndex = 0;
         this.cboCriterio.SelectedValueChanged += new System.EventHandler(this.cboCriterio_SelectedValueChanged);
         // 
         // lblDataInicial
         // 
         this.lblDataInicial.AutoSize = true;
         this.lblDataInicial.Location = new System.Drawing.Point(232, 21);
         this.lblDataInicial.Name = "lblDataInicial";
         this.lblDataInicial.Size = new System.Drawing.Size(58, 13);
         this.lblDataInicial.TabIndex = 6;
         this.lblDataInicial.Text = "A partir de:";
         this.lblDataInicial.Visible = false;
         // 
         // dteDataInicial
         // 
         this.dteDataInicial.EditValue = null;
         this.dteDataInicial.Location = new System.Drawing.Point(296, 16);
         this.dteDataInicial.Name = "dteDataInicial";
         this.dteDataInicial.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
         this.dteDataInicial.Properties.Appearance.Options.UseForeColor = true;
         this.dteDataInicial.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
         this.dteDataInicial.Properties.AppearanceDisabled.Options.UseBackColor = true;
         this.dteDataInicial.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
         this.dteDataInicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.dteDataInicial.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
         this.dteDataInicial.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.dteDataInicial.Size = new System.Drawing.Size(161, 22);
         this.dteDataInicial.TabIndex = 7;
         this.dteDataInicial.Visible = false;
         // 
         // lblDataFinal
         // 
         this.lblDataFinal.AutoSize = true;
         this.lblDataFinal.Location = new System.Drawing.Point(463, 21);
         this.lblDataFinal.Name = "lblDataFinal";
         this.lblDataFinal.Size = new System.Drawing.Size(26, 13);
         this.lblDataFinal.TabIndex = 8;
         this.lblDataFinal.Text = "Até:";
         this.lblDataFinal.Visible = false;
         // 
         // dteDataFinal
         // 
         this.dteDataFinal.EditValue = null;
         this.dteDataFinal.Location = new System.Drawing.Point(491, 15);
         this.dteDataFinal.Name = "dteDataFinal";
         this.dteDataFinal.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
         this.dteDataFinal.Properties.Appearance.Options.UseForeColor = true;
         this.dteDataFinal.Properties.AppearanceDisabled.BackColor = System.Drawing.SystemColors.Control;
         this.dteDataFinal.Properties.AppearanceDisabled.Options.UseBackColor = true;
         this.dteDataFinal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
         this.dteDataFinal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
         this.dteDataFinal.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
         this.dteDataFinal.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
         this.dteDataFinal.Size = new System.Drawing.Size(161, 22);
         this.dteDataFinal.TabIndex = 9;
         this.dteDataFinal.Visible = false;
         this.dteDataFinal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dteDataFinal_KeyPress);
         // 
         // txtCriterio
         // 
         this.txtCriterio.Location = new System.Drawing.Point(229, 17);
         this.txtCriterio.Name = "txtCriterio";
         this.txtCriterio.Size = new System.Drawing.Size(414, 20);
         this.txtCriterio.TabIndex = 1;
         this.txtCriterio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCriterio_KeyPress);
         // 
         // cboSituacao
         // 
         this.cboSituacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboSituacao.FormattingEnabled = true;
         this.cboSituacao.Location = new System.Drawing.Point(229, 17);
         this.cboSituacao.Name = "cboSituacao";
         this.cboSituacao.Size = new System.Drawing.Size(414, 21);
         this.cboSituacao.TabIndex = 9;
         this.cboSituacao.Visible = false;
         this.cboSituacao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSituacao_KeyPress);
         // 
         // iRepresentacaoPedidoBindingSource
         // 
         this.iRepresentacaoPedidoBindingSource.DataSource = typeof(GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao.IRepresentacaoPedidoNaPesquisaPedido);
         // 
         // grid
         // 
         this.grid.DataSource = this.iRepresentacaoPedidoBindingSource;
         this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
         this.grid.Location = new System.Drawing.Point(0, 102);
         this.grid.LookAndFeel.SkinName = "Blue";
         this.grid.LookAndFeel.UseDefaultLookAndFeel = false;
         this.grid.MainView = this.gridView;
         this.grid.Name = "grid";
         this.grid.Size = new System.Drawing.Size(925, 298);
         this.grid.TabIndex = 1;
         this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView,
            this.gridView1});
         this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
         this.grid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grid_KeyPress);
         // 
         // gridView
         // 
         this.gridView.ActiveFilterEnabled = false;
         this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelecionado,
            this.colIdentificador,
            this.colNumero,
            this.colDataCadastro,
            this.colTipo,
            this.colSituacao,
            this.colDataPedido,
            this.colDataPrevisaoEntrega,
            this.colDataColeta,
            this.colNumeroOrdemColeta,
            this.colDataSaida,
            this.colObservacoes,
            this.colDataUltimaAtualizacao,
            this.colDataUltimaMudancaSituacao,
            this.colResponsavelAcompanhamento,
            this.colCliente,
            this.colVendedor,
            this.colResponsavelFaturamento});
         this.gridView.GridControl = this.grid;
         this.gridView.GroupPanelText = "Para agrupar por uma coluna, arraste o cabeçalho da coluna até aqui.";
         this.gridView.Name = "gridView";
         this.gridView.OptionsBehavior.Editable = false;
         this.gridView.OptionsSelection.MultiSelect = true;
         this.gridView.OptionsView.ColumnAutoWidth = false;
         this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colIdentificador, DevExpress.Data.ColumnSortOrder.Descending)});
         this.gridView.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridView_CustomDrawColumnHeader);
         this.gridView.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridView_ShowGridMenu);
         this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
         this.gridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseDown);
         // 
         // colSelecionado
         // 
         this.colSelecionado.FieldName = "Selecionado";
         this.colSelecionado.Name = "colSelecionado";
         this.colSelecionado.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
         this.colSelecionado.Width = 28;
         // 
         // colIdentificador
         // 
         this.colIdentificador.Caption = "Identificador";
         this.colIdentificador.FieldName = "Identificador";
         this.colIdentificador.Name = "colIdentificador";
         this.colIdentificador.OptionsColumn.AllowEdit = false;
         this.colIdentificador.OptionsColumn.ReadOnly = true;
         this.colIdentificador.Visible = true;
         this.colIdentificador.VisibleIndex = 0;
         this.colIdentificador.Width = 83;
         // 
         // colNumero
         // 
         this.colNumero.Caption = "Número";
         this.colNumero.FieldName = "Numero";
         this.colNumero.Name = "colNumero";
         this.colNumero.OptionsColumn.AllowEdit = false;
         this.colNumero.OptionsColumn.ReadOnly = true;
         this.colNumero.Visible = true;
         this.colNumero.VisibleIndex = 1;
         this.colNumero.Width = 59;
         // 
         // colDataCadastro
         // 
         this.colDataCadastro.Caption = "Data de Cadastro";
         this.colDataCadastro.FieldName = "DataCadastro";
         this.colDataCadastro.Name = "colDataCadastro";
         this.colDataCadastro.OptionsColumn.AllowEdit = false;
         this.colDataCadastro.OptionsColumn.ReadOnly = true;
         this.colDataCadastro.Visible = true;
         this.colDataCadastro.VisibleIndex = 2;
         this.colDataCadastro.Width = 107;
         // 
         // colTipo
         // 
         this.colTipo.Caption = "Tipo";
         this.colTipo.FieldName = "Tipo";
         this.colTipo.Name = "colTipo";
         this.colTipo.OptionsColumn.AllowEdit = false;
         this.colTipo.OptionsColumn.ReadOnly = true;
         this.colTipo.Visible = true;
         this.colTipo.VisibleIndex = 3;
         this.colTipo.Width = 150;
         // 
         // colSituacao
         // 
         this.colSituacao.Caption = "Situação";
         this.colSituacao.FieldName = "Situacao";
         this.colSituacao.Name = "colSituacao";
         this.colSituacao.OptionsColumn.AllowEdit = false;
         this.colSituacao.OptionsColumn.ReadOnly = true;
         this.colSituacao.Visible = true;
         this.colSituacao.VisibleIndex = 4;
         this.colSituacao.Width = 150;
         // 
         // colDataPedido
         // 
         this.colDataPedido.Caption = "Data Pedido";
         this.colDataPedido.FieldName = "DataPedido";
         this.colDataPedido.Name = "colDataPedido";
         this.colDataPedido.OptionsColumn.AllowEdit = false;
         this.colDataPedido.OptionsColumn.ReadOnly = true;
         this.colDataPedido.Visible = true;
         this.colDataPedido.VisibleIndex = 5;
         this.colDataPedido.Width = 80;
         // 
         // colDataPrevisaoEntrega
         // 
         this.colDataPrevisaoEntrega.Caption = "Data Previsão Entrega";
         this.colDataPrevisaoEntrega.FieldName = "DataPrevisaoEntrega";
         this.colDataPrevisaoEntrega.Name = "colDataPrevisaoEntrega";
         this.colDataPrevisaoEntrega.OptionsColumn.AllowEdit = false;
         this.colDataPrevisaoEntrega.OptionsColumn.ReadOnly = true;
         this.colDataPrevisaoEntrega.Visible = true;
         this.colDataPrevisaoEntrega.VisibleIndex = 6;
         this.colDataPrevisaoEntrega.Width = 130;
         // 
         // colDataColeta
         // 
         this.colDataColeta.Caption = "Data Coleta";
         this.colDataColeta.FieldName = "DataColeta";
         this.colDataColeta.Name = "colDataColeta";
         this.colDataColeta.OptionsColumn.AllowEdit = false;
         this.colDataColeta.OptionsColumn.ReadOnly = true;
         this.colDataColeta.Visible = true;
         this.colDataColeta.VisibleIndex = 7;
         this.colDataColeta.Width = 79;
         // 
         // colNumeroOrdemColeta
         // 
         this.colNumeroOrdemColeta.Caption = "Número Ordem Coleta";
         this.colNumeroOrdemColeta.FieldName = "NumeroOrdemColeta";
         this.colNumeroOrdemColeta.Name = "colNumeroOrdemColeta";
         this.colNumeroOrdemColeta.OptionsColumn.AllowEdit = false;
         this.colNumeroOrdemColeta.OptionsColumn.ReadOnly = true;
         this.colNumeroOrdemColeta.Visible = true;
         this.colNumeroOrdemColeta.VisibleIndex = 8;
         this.colNumeroOrdemColeta.Width = 128;
         // 
         // colDataSaida
         // 
         this.colDataSaida.Caption = "Data Saída";
         this.colDataSaida.FieldName = "DataSaida";
         this.colDataSaida.Name = "colDataSaida";
         this.colDataSaida.OptionsColumn.AllowEdit = false;
         this.colDataSaida.OptionsColumn.ReadOnly = true;
         this.colDataSaida.Visible = true;
         this.colDataSaida.VisibleIndex = 9;
         this.colDataSaida.Width = 74;
         // 
         // colObservacoes
         // 
         this.colObservacoes.Caption = "Observações";
         this.colObservacoes.FieldName = "Observacoes";
         this.colObservacoes.Name = "colObservacoes";
         this.colObservacoes.OptionsColumn.AllowEdit = false;
         this.colObservacoes.OptionsColumn.ReadOnly = true;
         this.colObservacoes.Visible = true;
         this.colObservacoes.VisibleIndex = 10;
         this.colObservacoes.Width = 85;
         // 
         // colDataUltimaAtualizacao
         // 
         this.colDataUltimaAtualizacao.Caption = "Data Última Atualização";
         this.colDataUltimaAtualizacao.FieldName = "DataUltimaAtualizacao";
         this.colDataUltimaAtualizacao.Name = "colDataUltimaAtualizacao";
         this.colDataUltimaAtualizacao.OptionsColumn.AllowEdit = false;
         this.colDataUltimaAtualizacao.OptionsColumn.ReadOnly = true;
         this.colDataUltimaAtualizacao.Visible = true;
         this.colDataUltimaAtualizacao.VisibleIndex = 11;
         this.colDataUltimaAtualizacao.Width = 135;
         // 
         // colDataUltimaMudancaSituacao
         // 
         this.colDataUltimaMudancaSituacao.Caption = "Data de Mudança da Situação";
         this.colDataUltimaMudancaSituacao.FieldName = "DataUltimaMudancaSituacao";
         this.colDataUltimaMudancaSituacao.Name = "colDataUltimaMudancaSituacao";
         this.colDataUltimaMudancaSituacao.OptionsColumn.AllowEdit = false;
         this.colDataUltimaMudancaSituacao.OptionsColumn.ReadOnly = true;
         this.colDataUltimaMudancaSituacao.Visible = true;
         this.colDataUltimaMudancaSituacao.VisibleIndex = 12;
         this.colDataUltimaMudancaSituacao.Width = 165;
         // 
         // colResponsavelAcompanhamento
         // 
         this.colResponsavelAcompanhamento.Caption = "Acompanhamento";
         this.colResponsavelAcompanhamento.FieldName = "ResponsavelAcompanhamento";
         this.colResponsavelAcompanhamento.Name = "colResponsavelAcompanhamento";
         this.colResponsavelAcompanhamento.OptionsColumn.AllowEdit = false;
         this.colResponsavelAcompanhamento.OptionsColumn.ReadOnly = true;
         this.colResponsavelAcompanhamento.Visible = true;
         this.colResponsavelAcompanhamento.VisibleIndex = 13;
         this.colResponsavelAcompanhamento.Width = 108;
         // 
         // colCliente
         // 
         this.colCliente.Caption = "Cliente";
         this.colCliente.FieldName = "Cliente";
         this.colCliente.Name = "colCliente";
         this.colCliente.OptionsColumn.AllowEdit = false;
         this.colCliente.OptionsColumn.ReadOnly = true;
         this.colCliente.Visible = true;
         this.colCliente.VisibleIndex = 14;
         this.colCliente.Width = 55;
         // 
         // colVendedor
         // 
         this.colVendedor.Caption = "Vendedor";
         this.colVendedor.FieldName = "Vendedor";
         this.colVendedor.Name = "colVendedor";
         this.colVendedor.OptionsColumn.AllowEdit = false;
         this.colVendedor.OptionsColumn.ReadOnly = true;
         this.colVendedor.Visible = true;
         this.colVendedor.VisibleIndex = 15;
         this.colVendedor.Width = 68;
         // 
         // colResponsavelFaturamento
         // 
         this.colResponsavelFaturamento.Caption = "Responsável Faturamento";
         this.colResponsavelFaturamento.FieldName = "ResponsavelFaturamento";
         this.colResponsavelFaturamento.Name = "colResponsavelFaturamento";
         this.colResponsavelFaturamento.OptionsColumn.AllowEdit = false;
         this.colResponsavelFaturamento.OptionsColumn.ReadOnly = true;
         this.colResponsavelFaturamento.Visible = true;
         this.colResponsavelFaturamento.VisibleIndex = 16;
         this.colResponsavelFaturamento.Width = 148;
         // 
         // gridView1
         // 
         this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelecionado,
            this.colIdentificador,
            this.colNumero,
            this.colDataCadastro,
            this.colTipo,
            this.colResponsavelAcompanhamento,
            this.colSituacao,
            this.colDataPedido,
            this.colDataPrevisaoEntrega,
            this.colDataColeta,
            this.colNumeroOrdemColeta,
            this.colDataSaida,
            this.colCliente,
            this.colVendedor,
            this.colObservacoes,
            this.colDataUltimaAtualizacao,
            this.colResponsavelFaturamento,
            this.colDataUltimaMudancaSituacao,
            this.colPedido});
         this.gridView1.GridControl = this.grid;
         this.gridView1.Name = "gridView1";
         this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colIdentificador, DevExpress.Data.ColumnSortOrder.Descending)});
         // 
         // colPedido
         // 
         this.colPedido.Caption = "Pedido";
         this.colPedido.FieldName = "Pedido";
         this.colPedido.Name = "colPedido";
         this.colPedido.OptionsColumn.ReadOnly = true;
         this.colPedido.Visible = true;
         this.colPedido.VisibleIndex = 17;
         // 
         // btnLayoutPadraoGrid
         // 
         this.btnLayoutPadraoGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.btnLayoutPadraoGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnLayoutPadraoGrid.Image")));
         this.btnLayoutPadraoGrid.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.btnLayoutPadraoGrid.Location = new System.Drawing.Point(854, 105);
         this.btnLayoutPadraoGrid.Name = "btnLayoutPadraoGrid";
         this.btnLayoutPadraoGrid.Size = new System.Drawing.Size(31, 31);
         this.btnLayoutPadraoGrid.TabIndex = 73;
         this.btnLayoutPadraoGrid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.toolTip.SetToolTip(this.btnLayoutPadraoGrid, "Restaurar tamanho e ordem padrão das colunas.");
         this.btnLayoutPadraoGrid.UseVisualStyleBackColor = true;
         this.btnLayoutPadraoGrid.Click += new System.EventHandler(this.btnLayoutPadraoGrid_Click);
         // 
         // PesquisaPedido_UC
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.btnLayoutPadraoGrid);
         this.Controls.Add(this.grid);
         this.Controls.Add(this.grpCriterio);
         this.MinimumSize = new System.Drawing.Size(700, 400);
         this.Name = "PesquisaPedido_UC";
         this.Size = new System.Drawing.Size(925, 400);
         this.Load += new System.EventHandler(this.PesquisaPedido_UC_Load);
         this.grpCriterio.ResumeLayout(false);
         this.grpCriterio.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataInicial3.Properties.VistaTimeProperties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataInicial3.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataFinal3.Properties.VistaTimeProperties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataFinal3.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataInicial2.Properties.VistaTimeProperties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataInicial2.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataFinal2.Properties.VistaTimeProperties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataFinal2.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataInicial.Properties.VistaTimeProperties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataInicial.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataFinal.Properties.VistaTimeProperties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.dteDataFinal.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.iRepresentacaoPedidoBindingSource)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.GroupBox grpCriterio;
      private System.Windows.Forms.Button btnPesquisar;
      private System.Windows.Forms.TextBox txtCriterio;
      private System.Windows.Forms.ComboBox cboCriterio;
      private System.Windows.Forms.Label lblDataFinal;
      private System.Windows.Forms.Label lblDataInicial;
      private System.Windows.Forms.ComboBox cboSituacao;
      private DevExpress.XtraEditors.DateEdit dteDataFinal;
      private DevExpress.XtraEditors.DateEdit dteDataInicial;
      private System.Windows.Forms.BindingSource iRepresentacaoPedidoBindingSource;
      private DevExpress.XtraGrid.GridControl grid;
      private DevExpress.XtraGrid.Views.Grid.GridView gridView;
      private DevExpress.XtraGrid.Columns.GridColumn colSelecionado;
      private DevExpress.XtraGrid.Columns.GridColumn colIdentificador;
      private DevExpress.XtraGrid.Columns.GridColumn colNumero;
      private DevExpress.XtraGrid.Columns.GridColumn colDataCadastro;
      private DevExpress.XtraGrid.Columns.GridColumn colTipo;
      private DevExpress.XtraGrid.Columns.GridColumn colResponsavelAcompanhamento;
      private DevExpress.XtraGrid.Columns.GridColumn colSituacao;
      private DevExpress.XtraGrid.Columns.GridColumn colDataPedido;
      private DevExpress.XtraGrid.Columns.GridColumn colDataPrevisaoEntrega;
      private DevExpress.XtraGrid.Columns.GridColumn colDataColeta;
      private DevExpress.XtraGrid.Columns.GridColumn colNumeroOrdemColeta;
      private DevExpress.XtraGrid.Columns.GridColumn colDataSaida;
      private DevExpress.XtraGrid.Columns.GridColumn colCliente;
      private DevExpress.XtraGrid.Columns.GridColumn colVendedor;
      private DevExpress.XtraGrid.Columns.GridColumn colObservacoes;
      private DevExpress.XtraGrid.Columns.GridColumn colDataUltimaAtualizacao;
      private DevExpress.XtraGrid.Columns.GridColumn colResponsavelFaturamento;
      private DevExpress.XtraGrid.Columns.GridColumn colDataUltimaMudancaSituacao;
      private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
      private DevExpress.XtraGrid.Columns.GridColumn colPedido;
      private System.Windows.Forms.Button btnLayoutPadraoGrid;
      private System.Windows.Forms.ToolTip toolTip;
      private System.Windows.Forms.ComboBox cboCriterio3;
      private System.Windows.Forms.Label lblDataInicial3;
      private DevExpress.XtraEditors.DateEdit dteDataInicial3;
      private System.Windows.Forms.Label lblDataFinal3;
      private DevExpress.XtraEditors.DateEdit dteDataFinal3;
      private System.Windows.Forms.TextBox txtCriterio3;
      private System.Windows.Forms.ComboBox cboSituacao3;
      private System.Windows.Forms.ComboBox cboCriterio2;
      private System.Windows.Forms.Label lblDataInicial2;
      private DevExpress.XtraEditors.DateEdit dteDataInicial2;
      private System.Windows.Forms.Label lblDataFinal2;
      private DevExpress.XtraEditors.DateEdit dteDataFinal2;
      private System.Windows.Forms.TextBox txtCriterio2;
      private System.Windows.Forms.ComboBox cboSituacao2;
      private System.Windows.Forms.ComboBox cboTipoPedido;
      private System.Windows.Forms.ComboBox cboTipoPedido3;
      private System.Windows.Forms.ComboBox cboTipoPedido2;
      private System.Windows.Forms.Button btnLimpar;
   }
}
