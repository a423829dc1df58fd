namespace JalteTia.Apresentacao.Win.Controles
{
    partial class SbCriteriosConsulta
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbxCriteriosConsulta = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.sbSimpleButton2 = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.sbSimpleButton1 = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.sbLayoutPainelTabela1 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbLayoutPainelTabela();
            this.cbxCriterio = new JalteTia.Apresentacao.Win.Controles.SbComboBox();
            this.cbxCamposParaCriterio = new JalteTia.Apresentacao.Win.Controles.SbComboBox();
            this.bsCaracteristicaAplicacaoConsulta = new System.Windows.Forms.BindingSource(this.components);
            this.bsConceitoCriterio = new System.Windows.Forms.BindingSource(this.components);
            this.gdc = new DevExpress.XtraGrid.GridControl();
            this.caracteristicasAplicacaoConsultaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colExpressao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gbxCriteriosConsulta.SuspendLayout();
            this.panel1.SuspendLayout();
            this.sbLayoutPainelTabela1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsCaracteristicaAplicacaoConsulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConceitoCriterio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.caracteristicasAplicacaoConsultaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxCriteriosConsulta
            // 
            this.gbxCriteriosConsulta.Bloqueavel = false;
            this.gbxCriteriosConsulta.Controls.Add(this.sbSimpleButton2);
            this.gbxCriteriosConsulta.Controls.Add(this.sbSimpleButton1);
            this.gbxCriteriosConsulta.Controls.Add(this.panel1);
            this.gbxCriteriosConsulta.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxCriteriosConsulta.Habilitavel = true;
            this.gbxCriteriosConsulta.ID = null;
            this.gbxCriteriosConsulta.Indice = null;
            this.gbxCriteriosConsulta.Location = new System.Drawing.Point(0, 0);
            this.gbxCriteriosConsulta.Marcado = false;
            this.gbxCriteriosConsulta.Name = "gbxCriteriosConsulta";
            this.gbxCriteriosConsulta.Nome = "gbxCriteriosConsulta";
            this.gbxCriteriosConsulta.Sabre.IndiceGlobalizacao = null;
            this.gbxCriteriosConsulta.Size = new System.Drawing.Size(820, 81);
            this.gbxCriteriosConsulta.TabIndex = 0;
            this.gbxCriteriosConsulta.TabStop = false;
            this.gbxCriteriosConsulta.Valor = "";
            this.gbxCriteriosConsulta.ValorInteiro = 0;
            this.gbxCriteriosConsulta.ValorObjeto = "";
            // 
            // sbSimpleButton2
            // 
            this.sbSimpleButton2.Dock = System.Windows.Forms.DockStyle.Right;
            this.sbSimpleButton2.ID = "23017296";
            this.sbSimpleButton2.Limpavel = false;
            this.sbSimpleButton2.Location = new System.Drawing.Point(667, 45);
            this.sbSimpleButton2.Marcado = false;
            this.sbSimpleButton2.Name = "sbSimpleButton2";
            this.sbSimpleButton2.Nome = "sbSimpleButton2";
            this.sbSimpleButton2.Sabre.IndiceGlobalizacao = null;
            this.sbSimpleButton2.Size = new System.Drawing.Size(75, 33);
            this.sbSimpleButton2.TabIndex = 3;
            this.sbSimpleButton2.Text = "Excluir";
            this.sbSimpleButton2.UseVisualStyleBackColor = true;
            this.sbSimpleButton2.Valor = "Excluir";
            this.sbSimpleButton2.ValorInteiro = 0;
            this.sbSimpleButton2.ValorObjeto = "Excluir";
            this.sbSimpleButton2.Click += new System.EventHandler(this.sbSimpleButton2_Click);
            // 
            // sbSimpleButton1
            // 
            this.sbSimpleButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.sbSimpleButton1.ID = "25145073";
            this.sbSimpleButton1.Limpavel = false;
            this.sbSimpleButton1.Location = new System.Drawing.Point(742, 45);
            this.sbSimpleButton1.Marcado = false;
            this.sbSimpleButton1.Name = "sbSimpleButton1";
            this.sbSimpleButton1.Nome = "sbSimpleButton1";
            this.sbSimpleButton1.Sabre.IndiceGlobalizacao = null;
            this.sbSimpleButton1.Size = new System.Drawing.Size(75, 33);
            this.sbSimpleButton1.TabIndex = 1;
            this.sbSimpleButton1.Text = "Incluir";
            this.sbSimpleButton1.UseVisualStyleBackColor = true;
            this.sbSimpleButton1.Valor = "Incluir";
            this.sbSimpleButton1.ValorInteiro = 0;
            this.sbSimpleButton1.ValorObjeto = "Incluir";
            this.sbSimpleButton1.Click += new System.EventHandler(this.sbSimpleButton1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.sbLayoutPainelTabela1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(814, 29);
            this.panel1.TabIndex = 2;
            // 
            // sbLayoutPainelTabela1
            // 
            this.sbLayoutPainelTabela1.AutoScroll = true;
            this.sbLayoutPainelTabela1.Bloqueavel = true;
            this.sbLayoutPainelTabela1.ColumnCount = 3;
            this.sbLayoutPainelTabela1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.sbLayoutPainelTabela1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.sbLayoutPainelTabela1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sbLayoutPainelTabela1.Controls.Add(this.cbxCriterio, 1, 0);
            this.sbLayoutPainelTabela1.Controls.Add(this.cbxCamposParaCriterio, 0, 0);
            this.sbLayoutPainelTabela1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbLayoutPainelTabela1.Habilitavel = true;
            this.sbLayoutPainelTabela1.ID = null;
            this.sbLayoutPainelTabela1.Location = new System.Drawing.Point(0, 0);
            this.sbLayoutPainelTabela1.Marcado = false;
            this.sbLayoutPainelTabela1.Name = "sbLayoutPainelTabela1";
            this.sbLayoutPainelTabela1.Nome = "sbLayoutPainelTabela1";
            this.sbLayoutPainelTabela1.RowCount = 1;
            this.sbLayoutPainelTabela1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sbLayoutPainelTabela1.Size = new System.Drawing.Size(814, 29);
            this.sbLayoutPainelTabela1.TabIndex = 0;
            this.sbLayoutPainelTabela1.Valor = "";
            this.sbLayoutPainelTabela1.ValorInteiro = -1;
            this.sbLayoutPainelTabela1.ValorObjeto = "";
            // 
            // cbxCriterio
            // 
            this.cbxCriterio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxCriterio.FormattingEnabled = true;
            this.cbxCriterio.Habilitavel = true;
            this.cbxCriterio.ID = null;
            this.cbxCriterio.Location = new System.Drawing.Point(247, 3);
            this.cbxCriterio.Marcado = false;
            this.cbxCriterio.Name = "cbxCriterio";
            this.cbxCriterio.Nome = "cbxCriterio";
            this.cbxCriterio.Size = new System.Drawing.Size(156, 21);
            this.cbxCriterio.TabIndex = 0;
            this.cbxCriterio.Valor = "";
            this.cbxCriterio.ValorBooleano = false;
            this.cbxCriterio.ValorInteiro = -1;
            this.cbxCriterio.ValorObjeto = null;
            // 
            // cbxCamposParaCriterio
            // 
            this.cbxCamposParaCriterio.DataSource = this.bsCaracteristicaAplicacaoConsulta;
            this.cbxCamposParaCriterio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxCamposParaCriterio.FormattingEnabled = true;
            this.cbxCamposParaCriterio.Habilitavel = true;
            this.cbxCamposParaCriterio.ID = null;
            this.cbxCamposParaCriterio.Location = new System.Drawing.Point(3, 3);
            this.cbxCamposParaCriterio.Marcado = false;
            this.cbxCamposParaCriterio.Name = "cbxCamposParaCriterio";
            this.cbxCamposParaCriterio.Nome = "cbxCamposParaCriterio";
            this.cbxCamposParaCriterio.Size = new System.Drawing.Size(238, 21);
            this.cbxCamposParaCriterio.TabIndex = 1;
            this.cbxCamposParaCriterio.Valor = "";
            this.cbxCamposParaCriterio.ValorBooleano = false;
            this.cbxCamposParaCriterio.ValorInteiro = -1;
            this.cbxCamposParaCriterio.ValorObjeto = null;
            this.cbxCamposParaCriterio.SelectedIndexChanged += new System.EventHandler(this.cbxCamposParaCriterio_SelectedIndexChanged);
            // 
            // bsCaracteristicaAplicacaoConsulta
            // 
            this.bsCaracteristicaAplicacaoConsulta.DataSource = typeof(JalteTia.DominioProblema.AjudanteConsulta.CaracteristicasAplicacaoConsulta);
            // 
            // bsConceitoCriterio
            // 
            this.bsConceitoCriterio.DataSource = typeof(JalteTia.DominioProblema.AjudanteConsulta.ConceitoMontagemCriterio);
            // 
            // gdc
            // 
            this.gdc.DataSource = this.caracteristicasAplicacaoConsultaBindingSource;
            this.gdc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdc.Location = new System.Drawing.Point(0, 81);
            this.gdc.MainView = this.gridView1;
            this.gdc.Name = "gdc";
            this.gdc.Size = new System.Drawing.Size(820, 113);
            this.gdc.TabIndex = 2;
            this.gdc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // caracteristicasAplicacaoConsultaBindingSource
            // 
            this.caracteristicasAplicacaoConsultaBindingSource.DataSource = typeof(JalteTia.DominioProblema.AjudanteConsulta.CaracteristicasAplicacaoConsulta);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colExpressao});
            this.gridView1.GridControl = this.gdc;
            this.gridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridView1.GroupPanelText = "Arraste a coluna desejada para cá para agrupar.";
            this.gridView1.Name = "gridView1";
            // 
            // colExpressao
            // 
            this.colExpressao.FieldName = "Expressao";
            this.colExpressao.Name = "colExpressao";
            this.colExpressao.OptionsColumn.ReadOnly = true;
            this.colExpressao.Visible = true;
            this.colExpressao.VisibleIndex = 0;
            // 
            // SbCriteriosConsulta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gdc);
            this.Controls.Add(this.gbxCriteriosConsulta);
            this.Name = "SbCriteriosConsulta";
            this.Size = new System.Drawing.Size(820, 194);
            this.gbxCriteriosConsulta.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.sbLayoutPainelTabela1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsCaracteristicaAplicacaoConsulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsConceitoCriterio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.caracteristicasAplicacaoConsultaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox gbxCriteriosConsulta;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbLayoutPainelTabela sbLayoutPainelTabela1;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton sbSimpleButton1;
        private System.Windows.Forms.Panel panel1;
        private JalteTia.Apresentacao.Win.Controles.SbComboBox cbxCriterio;
        private JalteTia.Apresentacao.Win.Controles.SbComboBox cbxCamposParaCriterio;
        private DevExpress.XtraGrid.GridControl gdc;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource bsConceitoCriterio;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton sbSimpleButton2;
        private DevExpress.XtraGrid.Columns.GridColumn colExpressao;
        private System.Windows.Forms.BindingSource caracteristicasAplicacaoConsultaBindingSource;
        private System.Windows.Forms.BindingSource bsCaracteristicaAplicacaoConsulta;
    }
}
