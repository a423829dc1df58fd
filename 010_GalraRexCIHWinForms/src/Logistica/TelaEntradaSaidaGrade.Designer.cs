namespace GalraRex.CIH_WinForms.Logistica
{
    partial class TelaEntradaSaidaGrade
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
            this.lblProduto = new MetroFramework.Controls.MetroLabel();
            this.txtProduto = new System.Windows.Forms.TextBox();
            this.lblStatus = new MetroFramework.Controls.MetroLabel();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.gridGrade = new System.Windows.Forms.DataGridView();
            this.colCor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTamanho = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstoque = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bConfirmar = new System.Windows.Forms.Button();
            this.bSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridGrade)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProduto
            // 
            this.lblProduto.AutoSize = true;
            this.lblProduto.Location = new System.Drawing.Point(7, 60);
            this.lblProduto.Name = "lblProduto";
            this.lblProduto.Text = "Produto";
            // 
            // txtProduto
            // 
            this.txtProduto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProduto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProduto.Location = new System.Drawing.Point(7, 82);
            this.txtProduto.Name = "txtProduto";
            this.txtProduto.Size = new System.Drawing.Size(430, 27);
            this.txtProduto.ReadOnly = true;
            this.txtProduto.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(447, 60);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "Movimento";
            // 
            // txtStatus
            // 
            this.txtStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.Location = new System.Drawing.Point(447, 82);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(146, 27);
            this.txtStatus.ReadOnly = true;
            this.txtStatus.TabStop = false;
            // 
            // gridGrade
            // 
            this.gridGrade.Location = new System.Drawing.Point(7, 120);
            this.gridGrade.Name = "gridGrade";
            this.gridGrade.Size = new System.Drawing.Size(586, 280);
            this.gridGrade.AllowUserToAddRows = false;
            this.gridGrade.AllowUserToDeleteRows = false;
            this.gridGrade.RowHeadersVisible = false;
            this.gridGrade.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colCor, this.colTamanho, this.colEstoque, this.colQuantidade });
            this.gridGrade.TabIndex = 0;
            this.colCor.HeaderText = "Cor";
            this.colCor.Name = "colCor";
            this.colCor.Width = 200;
            this.colCor.ReadOnly = true;
            this.colTamanho.HeaderText = "Tamanho";
            this.colTamanho.Name = "colTamanho";
            this.colTamanho.Width = 120;
            this.colTamanho.ReadOnly = true;
            this.colEstoque.HeaderText = "Estoque";
            this.colEstoque.Name = "colEstoque";
            this.colEstoque.Width = 120;
            this.colEstoque.ReadOnly = true;
            this.colQuantidade.HeaderText = "Quantidade";
            this.colQuantidade.Name = "colQuantidade";
            this.colQuantidade.Width = 120;
            // 
            // bConfirmar
            // 
            this.bConfirmar.Location = new System.Drawing.Point(407, 410);
            this.bConfirmar.Name = "bConfirmar";
            this.bConfirmar.Size = new System.Drawing.Size(90, 35);
            this.bConfirmar.TabIndex = 1;
            this.bConfirmar.Text = "Confirmar";
            this.bConfirmar.Click += new System.EventHandler(this.bConfirmar_Click);
            // 
            // bSair
            // 
            this.bSair.Location = new System.Drawing.Point(503, 410);
            this.bSair.Name = "bSair";
            this.bSair.Size = new System.Drawing.Size(90, 35);
            this.bSair.TabIndex = 2;
            this.bSair.Text = "Sair";
            this.bSair.Click += new System.EventHandler(this.bSair_Click);
            // 
            // TelaEntradaSaidaGrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 460);
            this.ControlBox = false;
            this.Controls.Add(this.bSair);
            this.Controls.Add(this.bConfirmar);
            this.Controls.Add(this.gridGrade);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtProduto);
            this.Controls.Add(this.lblProduto);
            this.MaximizeBox = false;
            this.Name = "TelaEntradaSaidaGrade";
            this.Resizable = false;
            this.Text = "Movimento Grade";
            ((System.ComponentModel.ISupportInitialize)(this.gridGrade)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblProduto;
        private System.Windows.Forms.TextBox txtProduto;
        private MetroFramework.Controls.MetroLabel lblStatus;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.DataGridView gridGrade;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTamanho;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstoque;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantidade;
        private System.Windows.Forms.Button bConfirmar;
        private System.Windows.Forms.Button bSair;
    }
}
