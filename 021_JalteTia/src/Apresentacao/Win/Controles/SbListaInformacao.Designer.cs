namespace JalteTia.Apresentacao.Win.Controles
{
    partial class SbListaInformacao
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkBoxListaInformacao = new DevExpress.XtraEditors.CheckEdit();
            this.lstInfos = new DevExpress.XtraEditors.ListBoxControl();
            this.pnlListaInfos = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtInformacao = new DevExpress.XtraEditors.TextEdit();
            this.btnAdicionar = new DevExpress.XtraEditors.SimpleButton();
            this.btnExcluir = new DevExpress.XtraEditors.SimpleButton();
            this.tTipListaInformacao = new System.Windows.Forms.ToolTip(this.components);
            this.btnEditar = new DevExpress.XtraEditors.CheckButton();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chkBoxListaInformacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstInfos)).BeginInit();
            this.pnlListaInfos.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInformacao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkBoxListaInformacao
            // 
            this.chkBoxListaInformacao.Location = new System.Drawing.Point(1, 6);
            this.chkBoxListaInformacao.Name = "chkBoxListaInformacao";
            this.chkBoxListaInformacao.Size = new System.Drawing.Size(205, 19);
            this.chkBoxListaInformacao.TabIndex = 0;
            this.tTipListaInformacao.SetToolTip(this.chkBoxListaInformacao, "Marque aqui para habilitar essa lista de informações.");
            // 
            // lstInfos
            // 
            this.lstInfos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstInfos.Location = new System.Drawing.Point(3, 29);
            this.lstInfos.Name = "lstInfos";
            this.lstInfos.Size = new System.Drawing.Size(262, 128);
            this.lstInfos.TabIndex = 2;
            this.tTipListaInformacao.SetToolTip(this.lstInfos, "Lista das informações.");
            this.lstInfos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstInfos_KeyPress);
            // 
            // pnlListaInfos
            // 
            this.pnlListaInfos.ColumnCount = 1;
            this.pnlListaInfos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.18987F));
            this.pnlListaInfos.Controls.Add(this.splitContainer1, 0, 0);
            this.pnlListaInfos.Controls.Add(this.lstInfos, 0, 1);
            this.pnlListaInfos.Location = new System.Drawing.Point(0, 27);
            this.pnlListaInfos.Name = "pnlListaInfos";
            this.pnlListaInfos.RowCount = 2;
            this.pnlListaInfos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.25F));
            this.pnlListaInfos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 83.75F));
            this.pnlListaInfos.Size = new System.Drawing.Size(268, 160);
            this.pnlListaInfos.TabIndex = 4;
            this.pnlListaInfos.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.txtInformacao);
            this.splitContainer1.Panel2.Controls.Add(this.btnAdicionar);
            this.splitContainer1.Panel2.Controls.Add(this.btnExcluir);
            this.splitContainer1.Size = new System.Drawing.Size(262, 20);
            this.splitContainer1.SplitterDistance = 203;
            this.splitContainer1.TabIndex = 3;
            // 
            // txtInformacao
            // 
            this.txtInformacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInformacao.Location = new System.Drawing.Point(0, 0);
            this.txtInformacao.Name = "txtInformacao";
            this.txtInformacao.Size = new System.Drawing.Size(203, 20);
            this.txtInformacao.TabIndex = 6;
            this.tTipListaInformacao.SetToolTip(this.txtInformacao, "Texto da infrmação.");
            this.txtInformacao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInformacao_KeyPress);
            // 
            // btnAdicionar
            // 
            this.btnAdicionar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAdicionar.Image = global::JalteTia.Properties.Resources.adicionar_24x24;
            this.btnAdicionar.Location = new System.Drawing.Point(1, 0);
            this.btnAdicionar.Name = "btnAdicionar";
            this.btnAdicionar.Size = new System.Drawing.Size(27, 20);
            this.btnAdicionar.TabIndex = 5;
            this.btnAdicionar.Click += new System.EventHandler(this.btnAdicionar_Click);
            // 
            // btnExcluir
            // 
            this.btnExcluir.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExcluir.Image = global::JalteTia.Properties.Resources.excluir_24x24;
            this.btnExcluir.Location = new System.Drawing.Point(28, 0);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(27, 20);
            this.btnExcluir.TabIndex = 3;
            this.tTipListaInformacao.SetToolTip(this.btnExcluir, "Exclui a informação atualmente selecionada.");
            this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
            // 
            // tTipListaInformacao
            // 
            this.tTipListaInformacao.ToolTipTitle = "Excluir o elemento selecionado da lista.";
            // 
            // btnEditar
            // 
            this.btnEditar.Location = new System.Drawing.Point(238, 3);
            this.btnEditar.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new System.Drawing.Size(27, 23);
            this.btnEditar.TabIndex = 1;
            this.tTipListaInformacao.SetToolTip(this.btnEditar, "Editar informações.");
            this.btnEditar.Click += new System.EventHandler(this.BtnEditarClick);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "The Asphalt World";
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // SbListaInformacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chkBoxListaInformacao);
            this.Controls.Add(this.pnlListaInfos);
            this.Controls.Add(this.btnEditar);
            this.Name = "SbListaInformacao";
            this.Size = new System.Drawing.Size(271, 190);
            this.Leave += new System.EventHandler(this.desabilitarPainel);
            ((System.ComponentModel.ISupportInitialize)(this.chkBoxListaInformacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstInfos)).EndInit();
            this.pnlListaInfos.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtInformacao.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.CheckEdit chkBoxListaInformacao;
        private DevExpress.XtraEditors.CheckButton btnEditar;
        private DevExpress.XtraEditors.ListBoxControl lstInfos;
        private DevExpress.XtraEditors.SimpleButton btnExcluir;
        private System.Windows.Forms.TableLayoutPanel pnlListaInfos;
        private System.Windows.Forms.ToolTip tTipListaInformacao;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraEditors.SimpleButton btnAdicionar;
        private DevExpress.XtraEditors.TextEdit txtInformacao;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
    }
}
