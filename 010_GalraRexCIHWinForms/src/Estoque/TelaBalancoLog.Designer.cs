namespace GalraRex.CIH_WinForms.Estoque
{
    partial class TelaBalancoLog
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
            this.gridLogs = new System.Windows.Forms.DataGridView();
            this.bResolver = new System.Windows.Forms.Button();
            this.bSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridLogs)).BeginInit();
            this.SuspendLayout();
            // 
            // gridLogs
            // 
            this.gridLogs.Location = new System.Drawing.Point(7, 60);
            this.gridLogs.Name = "gridLogs";
            this.gridLogs.Size = new System.Drawing.Size(686, 300);
            this.gridLogs.AllowUserToAddRows = false;
            this.gridLogs.ReadOnly = true;
            this.gridLogs.RowHeadersVisible = false;
            this.gridLogs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLogs.ColumnCount = 4;
            this.gridLogs.Columns[0].HeaderText = "Identificador";
            this.gridLogs.Columns[1].HeaderText = "Produto";
            this.gridLogs.Columns[2].HeaderText = "Descrição";
            this.gridLogs.Columns[2].Width = 330;
            this.gridLogs.Columns[3].HeaderText = "Situação";
            // 
            // bResolver
            // 
            this.bResolver.Location = new System.Drawing.Point(507, 370);
            this.bResolver.Name = "bResolver";
            this.bResolver.Size = new System.Drawing.Size(90, 35);
            this.bResolver.Text = "Resolver";
            this.bResolver.Click += new System.EventHandler(this.bResolver_Click);
            // 
            // bSair
            // 
            this.bSair.Location = new System.Drawing.Point(603, 370);
            this.bSair.Name = "bSair";
            this.bSair.Size = new System.Drawing.Size(90, 35);
            this.bSair.Text = "Sair";
            this.bSair.Click += new System.EventHandler(this.bSair_Click);
            // 
            // TelaBalancoLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 420);
            this.ControlBox = false;
            this.Controls.Add(this.bSair);
            this.Controls.Add(this.bResolver);
            this.Controls.Add(this.gridLogs);
            this.MaximizeBox = false;
            this.Name = "TelaBalancoLog";
            this.Resizable = false;
            this.Text = "Log do Balanço";
            ((System.ComponentModel.ISupportInitialize)(this.gridLogs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView gridLogs;
        private System.Windows.Forms.Button bResolver;
        private System.Windows.Forms.Button bSair;
    }
}
