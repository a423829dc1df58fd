namespace GalraRex.CIH_WinForms
{
    partial class frmPesquisa
    {
        #region DESIGNER CODE
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.bsPesquisa = new System.Windows.Forms.BindingSource(this.components);
            this.sbLayoutPainelTabela1 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbLayoutPainelTabela();
            this.txtIniciais = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.gridPesquisa = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.bsPesquisa)).BeginInit();
            this.sbLayoutPainelTabela1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPesquisa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // sbLayoutPainelTabela1
            // 
            this.sbLayoutPainelTabela1.AutoScroll = true;
            this.sbLayoutPainelTabela1.Bloqueavel = true;
            this.sbLayoutPainelTabela1.ColumnCount = 1;
            this.sbLayoutPainelTabela1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sbLayoutPainelTabela1.Controls.Add(this.txtIniciais, 0, 0);
            this.sbLayoutPainelTabela1.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.sbLayoutPainelTabela1.Controls.Add(this.gridPesquisa, 0, 1);
            this.sbLayoutPainelTabela1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbLayoutPainelTabela1.Habilitavel = true;
            this.sbLayoutPainelTabela1.ID = null;
            this.sbLayoutPainelTabela1.Location = new System.Drawing.Point(0, 0);
            this.sbLayoutPainelTabela1.Marcado = false;
            this.sbLayoutPainelTabela1.Name = "sbLayoutPainelTabela1";
            this.sbLayoutPainelTabela1.Nome = "sbLayoutPainelTabela1";
            this.sbLayoutPainelTabela1.RowCount = 3;
            this.sbLayoutPainelTabela1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.451613F));
            this.sbLayoutPainelTabela1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 93.54839F));
            this.sbLayoutPainelTabela1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.sbLayoutPainelTabela1.Size = new System.Drawing.Size(671, 393);
            this.sbLayoutPainelTabela1.TabIndex = 0;
            this.sbLayoutPainelTabela1.Valor = "";
            this.sbLayoutPainelTabela1.ValorInteiro = -1;
            this.sbLayoutPainelTabela1.ValorObjeto = "";
            // 
            // txtIniciais
            // 
            this.txtIniciais.Conteudo = null;
            this.txtIniciais.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIniciais.ID = null;
            this.txtIniciais.Location = new System.Drawing.Point(3, 3);
            this.txtIniciais.Marcado = false;
            this.txtIniciais.Name = "txtIniciais";
            this.txtIniciais.Nome = "txtIniciais";
            this.txtIniciais.Size = new System.Drawing.Size(665, 20);
            this.txtIniciais.TabIndex = 0;
            this.txtIniciais.Valor = "";
            this.txtIniciais.ValorInteiro = 0;
            this.txtIniciais.ValorObjeto = null;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnCancelar);
            this.flowLayoutPanel1.Controls.Add(this.btnOk);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 362);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(665, 28);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(587, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 0;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(506, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gridPesquisa
            // 
            this.gridPesquisa.DataSource = this.bsPesquisa;
            this.gridPesquisa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPesquisa.Location = new System.Drawing.Point(3, 26);
            this.gridPesquisa.MainView = this.gridView1;
            this.gridPesquisa.Name = "gridPesquisa";
            this.gridPesquisa.Size = new System.Drawing.Size(665, 330);
            this.gridPesquisa.TabIndex = 2;
            this.gridPesquisa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridPesquisa;
            this.gridView1.Name = "gridView1";
            // 
            // frmPesquisa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 393);
            this.Controls.Add(this.sbLayoutPainelTabela1);
            this.Name = "frmPesquisa";
            this.Text = "frmPesquisa";
            ((System.ComponentModel.ISupportInitialize)(this.bsPesquisa)).EndInit();
            this.sbLayoutPainelTabela1.ResumeLayout(false);
            this.sbLayoutPainelTabela1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPesquisa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bsPesquisa;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbLayoutPainelTabela sbLayoutPainelTabela1;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtIniciais;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnOk;
        private DevExpress.XtraGrid.GridControl gridPesquisa;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        #endregion
    }
}
