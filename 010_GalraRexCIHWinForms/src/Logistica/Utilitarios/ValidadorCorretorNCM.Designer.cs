namespace GalraRex.CIH_WinForms.Logistica.Utilitarios
{
    partial class ValidadorCorretorNCM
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidadorCorretorNCM));
            this.colCodificacaoFiscal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNovoNcm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.dTOPrdutoNCMBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCodigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNcmTabela = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sbGroupBox1 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.btnLimparGrid = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.txtNcmAtual = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel4 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel3 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.txtDescricao = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.txtCodigo = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel2 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel1 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sscNcm = new SabreComponentesInterop.SabreSeletorCodigo();
            this.btnAtualizaGrid = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.sbToolStrip1 = new JalteTia.Apresentacao.Win.Controles.SbToolStrip();
            this.btnSalvar = new JalteTia.Apresentacao.Win.Controles.SbToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTOPrdutoNCMBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.sbGroupBox1.SuspendLayout();
            this.sbToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // colCodificacaoFiscal
            // 
            this.colCodificacaoFiscal.FieldName = "CodificacaoFiscal";
            this.colCodificacaoFiscal.Name = "colCodificacaoFiscal";
            this.colCodificacaoFiscal.OptionsColumn.AllowEdit = false;
            this.colCodificacaoFiscal.OptionsColumn.AllowFocus = false;
            this.colCodificacaoFiscal.OptionsColumn.ReadOnly = true;
            this.colCodificacaoFiscal.Visible = true;
            this.colCodificacaoFiscal.VisibleIndex = 2;
            // 
            // colNovoNcm
            // 
            this.colNovoNcm.FieldName = "NovoNcm";
            this.colNovoNcm.Name = "colNovoNcm";
            this.colNovoNcm.OptionsColumn.AllowEdit = false;
            this.colNovoNcm.OptionsColumn.AllowFocus = false;
            this.colNovoNcm.Visible = true;
            this.colNovoNcm.VisibleIndex = 3;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.dTOPrdutoNCMBindingSource;
            this.gridControl1.Location = new System.Drawing.Point(-1, 147);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(645, 276);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // dTOPrdutoNCMBindingSource
            // 
            this.dTOPrdutoNCMBindingSource.CurrentChanged += new System.EventHandler(this.dTOPrdutoNCMBindingSource_CurrentChanged);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCodigo,
            this.colDescricao,
            this.colCodificacaoFiscal,
            this.colNovoNcm,
            this.colNcmTabela});
            styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.Red;
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Column = this.colCodificacaoFiscal;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
            styleFormatCondition1.Expression = "(Len([CodificacaoFiscal]) < 8)  Or (Len([NCMTabela])==0)";
            this.gridView1.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            // 
            // colCodigo
            // 
            this.colCodigo.FieldName = "Codigo";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.OptionsColumn.AllowEdit = false;
            this.colCodigo.OptionsColumn.AllowFocus = false;
            this.colCodigo.OptionsColumn.ReadOnly = true;
            this.colCodigo.Visible = true;
            this.colCodigo.VisibleIndex = 0;
            // 
            // colDescricao
            // 
            this.colDescricao.FieldName = "Descricao";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.OptionsColumn.AllowEdit = false;
            this.colDescricao.OptionsColumn.AllowFocus = false;
            this.colDescricao.OptionsColumn.ReadOnly = true;
            this.colDescricao.Visible = true;
            this.colDescricao.VisibleIndex = 1;
            // 
            // colNcmTabela
            // 
            this.colNcmTabela.Caption = "NcmTabela";
            this.colNcmTabela.FieldName = "NCMTabela";
            this.colNcmTabela.Name = "colNcmTabela";
            // 
            // sbGroupBox1
            // 
            this.sbGroupBox1.Bloqueavel = false;
            this.sbGroupBox1.Controls.Add(this.btnLimparGrid);
            this.sbGroupBox1.Controls.Add(this.txtNcmAtual);
            this.sbGroupBox1.Controls.Add(this.sbLabel4);
            this.sbGroupBox1.Controls.Add(this.sbLabel3);
            this.sbGroupBox1.Controls.Add(this.txtDescricao);
            this.sbGroupBox1.Controls.Add(this.txtCodigo);
            this.sbGroupBox1.Controls.Add(this.sbLabel2);
            this.sbGroupBox1.Controls.Add(this.sbLabel1);
            this.sbGroupBox1.Controls.Add(this.sscNcm);
            this.sbGroupBox1.Controls.Add(this.btnAtualizaGrid);
            this.sbGroupBox1.Habilitavel = true;
            this.sbGroupBox1.ID = null;
            this.sbGroupBox1.Indice = null;
            this.sbGroupBox1.Location = new System.Drawing.Point(-1, 46);
            this.sbGroupBox1.Marcado = false;
            this.sbGroupBox1.Name = "sbGroupBox1";
            this.sbGroupBox1.Nome = "sbGroupBox1";
            this.sbGroupBox1.Sabre.IndiceGlobalizacao = null;
            this.sbGroupBox1.Size = new System.Drawing.Size(646, 100);
            this.sbGroupBox1.TabIndex = 1;
            this.sbGroupBox1.TabStop = false;
            this.sbGroupBox1.Text = "Dados do Produto";
            this.sbGroupBox1.Valor = "Dados do Produto";
            this.sbGroupBox1.ValorInteiro = 0;
            this.sbGroupBox1.ValorObjeto = "Dados do Produto";
            // 
            // btnLimparGrid
            // 
            this.btnLimparGrid.ID = "53552175";
            this.btnLimparGrid.Limpavel = false;
            this.btnLimparGrid.Location = new System.Drawing.Point(388, 72);
            this.btnLimparGrid.Marcado = false;
            this.btnLimparGrid.Name = "btnLimparGrid";
            this.btnLimparGrid.Nome = "btnLimparGrid";
            this.btnLimparGrid.Sabre.IndiceGlobalizacao = null;
            this.btnLimparGrid.Size = new System.Drawing.Size(123, 23);
            this.btnLimparGrid.TabIndex = 9;
            this.btnLimparGrid.Text = "Limpar Grid";
            this.btnLimparGrid.UseVisualStyleBackColor = true;
            this.btnLimparGrid.Valor = "Limpar Grid";
            this.btnLimparGrid.ValorInteiro = 0;
            this.btnLimparGrid.ValorObjeto = "Limpar Grid";
            this.btnLimparGrid.Click += new System.EventHandler(this.btnLimparGrid_Click);
            // 
            // txtNcmAtual
            // 
            this.txtNcmAtual.Conteudo = null;
            this.txtNcmAtual.ID = null;
            this.txtNcmAtual.Location = new System.Drawing.Point(9, 72);
            this.txtNcmAtual.Marcado = false;
            this.txtNcmAtual.Name = "txtNcmAtual";
            this.txtNcmAtual.Nome = "txtNcmAtual";
            this.txtNcmAtual.ReadOnly = true;
            this.txtNcmAtual.Size = new System.Drawing.Size(144, 20);
            this.txtNcmAtual.TabIndex = 8;
            this.txtNcmAtual.Valor = "";
            this.txtNcmAtual.ValorInteiro = 0;
            this.txtNcmAtual.ValorObjeto = null;
            // 
            // sbLabel4
            // 
            this.sbLabel4.AutoSize = true;
            this.sbLabel4.ID = null;
            this.sbLabel4.Indice = null;
            this.sbLabel4.Limpavel = false;
            this.sbLabel4.Location = new System.Drawing.Point(9, 59);
            this.sbLabel4.Marcado = false;
            this.sbLabel4.Name = "sbLabel4";
            this.sbLabel4.Nome = "sbLabel4";
            this.sbLabel4.Sabre.IndiceGlobalizacao = null;
            this.sbLabel4.Size = new System.Drawing.Size(58, 13);
            this.sbLabel4.TabIndex = 7;
            this.sbLabel4.Text = "NCM Atual";
            this.sbLabel4.Valor = "NCM Atual";
            this.sbLabel4.ValorInteiro = 0;
            this.sbLabel4.ValorObjeto = "NCM Atual";
            // 
            // sbLabel3
            // 
            this.sbLabel3.AutoSize = true;
            this.sbLabel3.ID = null;
            this.sbLabel3.Indice = null;
            this.sbLabel3.Limpavel = false;
            this.sbLabel3.Location = new System.Drawing.Point(98, 16);
            this.sbLabel3.Marcado = false;
            this.sbLabel3.Name = "sbLabel3";
            this.sbLabel3.Nome = "sbLabel3";
            this.sbLabel3.Sabre.IndiceGlobalizacao = null;
            this.sbLabel3.Size = new System.Drawing.Size(55, 13);
            this.sbLabel3.TabIndex = 6;
            this.sbLabel3.Text = "Descricao";
            this.sbLabel3.Valor = "Descricao";
            this.sbLabel3.ValorInteiro = 0;
            this.sbLabel3.ValorObjeto = "Descricao";
            // 
            // txtDescricao
            // 
            this.txtDescricao.Conteudo = null;
            this.txtDescricao.ID = null;
            this.txtDescricao.Location = new System.Drawing.Point(98, 32);
            this.txtDescricao.Marcado = false;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Nome = "txtDescricao";
            this.txtDescricao.ReadOnly = true;
            this.txtDescricao.Size = new System.Drawing.Size(228, 20);
            this.txtDescricao.TabIndex = 5;
            this.txtDescricao.Valor = "";
            this.txtDescricao.ValorInteiro = 0;
            this.txtDescricao.ValorObjeto = null;
            // 
            // txtCodigo
            // 
            this.txtCodigo.Conteudo = null;
            this.txtCodigo.ID = null;
            this.txtCodigo.Location = new System.Drawing.Point(9, 32);
            this.txtCodigo.Marcado = false;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Nome = "txtCodigo";
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.Size = new System.Drawing.Size(73, 20);
            this.txtCodigo.TabIndex = 4;
            this.txtCodigo.Valor = "";
            this.txtCodigo.ValorInteiro = 0;
            this.txtCodigo.ValorObjeto = null;
            // 
            // sbLabel2
            // 
            this.sbLabel2.AutoSize = true;
            this.sbLabel2.ID = null;
            this.sbLabel2.Indice = null;
            this.sbLabel2.Limpavel = false;
            this.sbLabel2.Location = new System.Drawing.Point(329, 16);
            this.sbLabel2.Marcado = false;
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Nome = "sbLabel2";
            this.sbLabel2.Sabre.IndiceGlobalizacao = null;
            this.sbLabel2.Size = new System.Drawing.Size(60, 13);
            this.sbLabel2.TabIndex = 3;
            this.sbLabel2.Text = "Novo NCM";
            this.sbLabel2.Valor = "Novo NCM";
            this.sbLabel2.ValorInteiro = 0;
            this.sbLabel2.ValorObjeto = "Novo NCM";
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.ID = null;
            this.sbLabel1.Indice = null;
            this.sbLabel1.Limpavel = false;
            this.sbLabel1.Location = new System.Drawing.Point(6, 16);
            this.sbLabel1.Marcado = false;
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Nome = "sbLabel1";
            this.sbLabel1.Sabre.IndiceGlobalizacao = null;
            this.sbLabel1.Size = new System.Drawing.Size(40, 13);
            this.sbLabel1.TabIndex = 2;
            this.sbLabel1.Text = "Codigo";
            this.sbLabel1.Valor = "Codigo";
            this.sbLabel1.ValorInteiro = 0;
            this.sbLabel1.ValorObjeto = "Codigo";
            // 
            // sscNcm
            // 
            this.sscNcm.AutoSize = true;
            this.sscNcm.BackColor = System.Drawing.SystemColors.Control;
            this.sscNcm.BackgroundColor = -2147483633;
            this.sscNcm.Codigo = null;
            this.sscNcm.Descricao = null;
            this.sscNcm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.sscNcm.ForegroundColor = -2147483630;
            this.sscNcm.Location = new System.Drawing.Point(332, 32);
            this.sscNcm.Name = "sscNcm";
            this.sscNcm.Size = new System.Drawing.Size(308, 20);
            this.sscNcm.TabIndex = 1;
            this.sscNcm.TipoTabela = default(SabreComponentesInterop.SabreSeletorCodigo.Tabelas);
            // 
            // btnAtualizaGrid
            // 
            this.btnAtualizaGrid.ID = "7789282";
            this.btnAtualizaGrid.Limpavel = false;
            this.btnAtualizaGrid.Location = new System.Drawing.Point(517, 72);
            this.btnAtualizaGrid.Marcado = false;
            this.btnAtualizaGrid.Name = "btnAtualizaGrid";
            this.btnAtualizaGrid.Nome = "btnAtualizaGrid";
            this.btnAtualizaGrid.Sabre.IndiceGlobalizacao = null;
            this.btnAtualizaGrid.Size = new System.Drawing.Size(123, 23);
            this.btnAtualizaGrid.TabIndex = 0;
            this.btnAtualizaGrid.Text = "Atualizar Grid";
            this.btnAtualizaGrid.UseVisualStyleBackColor = true;
            this.btnAtualizaGrid.Valor = "Atualizar Grid";
            this.btnAtualizaGrid.ValorInteiro = 0;
            this.btnAtualizaGrid.ValorObjeto = "Atualizar Grid";
            this.btnAtualizaGrid.Click += new System.EventHandler(this.btnAtualizaGrid_Click);
            // 
            // sbToolStrip1
            // 
            this.sbToolStrip1.DefaultDropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
            this.sbToolStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.sbToolStrip1.GripMargin = new System.Windows.Forms.Padding(2);
            this.sbToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.sbToolStrip1.Habilitado = true;
            this.sbToolStrip1.Habilitavel = true;
            this.sbToolStrip1.ID = null;
            this.sbToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSalvar});
            this.sbToolStrip1.Limpavel = false;
            this.sbToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.sbToolStrip1.Marcado = false;
            this.sbToolStrip1.Name = "sbToolStrip1";
            this.sbToolStrip1.Nome = "sbToolStrip1";
            this.sbToolStrip1.Size = new System.Drawing.Size(646, 31);
            this.sbToolStrip1.TabIndex = 2;
            this.sbToolStrip1.Text = "sbToolStrip1";
            this.sbToolStrip1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.sbToolStrip1.Valor = "sbToolStrip1";
            this.sbToolStrip1.ValorInteiro = 0;
            this.sbToolStrip1.ValorObjeto = "sbToolStrip1";
            // 
            // btnSalvar
            // 
            this.btnSalvar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSalvar.ID = null;
            this.btnSalvar.Image = global::GalraRex.CIH_WinForms.Properties.Resources.save;
            this.btnSalvar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSalvar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSalvar.Limpavel = false;
            this.btnSalvar.Marcado = false;
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Nome = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(28, 28);
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.Valor = "Salvar";
            this.btnSalvar.ValorInteiro = 0;
            this.btnSalvar.ValorObjeto = "Salvar";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // ValidadorCorretorNCM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(646, 422);
            this.Controls.Add(this.sbToolStrip1);
            this.Controls.Add(this.sbGroupBox1);
            this.Controls.Add(this.gridControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ValidadorCorretorNCM";
            this.Text = "Validador | Corretor de NCM";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTOPrdutoNCMBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.sbGroupBox1.ResumeLayout(false);
            this.sbGroupBox1.PerformLayout();
            this.sbToolStrip1.ResumeLayout(false);
            this.sbToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colCodigo;
        private DevExpress.XtraGrid.Columns.GridColumn colDescricao;
        private DevExpress.XtraGrid.Columns.GridColumn colCodificacaoFiscal;
        private DevExpress.XtraGrid.Columns.GridColumn colNovoNcm;
        private System.Windows.Forms.BindingSource dTOPrdutoNCMBindingSource;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGroupBox1;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtNcmAtual;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel4;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel3;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtDescricao;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtCodigo;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel2;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel1;
        private SabreComponentesInterop.SabreSeletorCodigo sscNcm;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton btnAtualizaGrid;
        private JalteTia.Apresentacao.Win.Controles.SbToolStrip sbToolStrip1;
        private JalteTia.Apresentacao.Win.Controles.SbToolStripButton btnSalvar;
        private DevExpress.XtraGrid.Columns.GridColumn colNcmTabela;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton btnLimparGrid;
    }
}
