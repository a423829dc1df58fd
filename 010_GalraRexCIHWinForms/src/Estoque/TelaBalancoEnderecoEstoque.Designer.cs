namespace GalraRex.CIH_WinForms.Estoque
{
    partial class TelaBalancoEnderecoEstoque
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
            this.txtProduto = new System.Windows.Forms.TextBox();
            this.lblEndereco = new MetroFramework.Controls.MetroLabel();
            this.txtCodigoEndereco = new System.Windows.Forms.TextBox();
            this.txtDescricaoEndereco = new System.Windows.Forms.TextBox();
            this.lblQuantidade = new MetroFramework.Controls.MetroLabel();
            this.txtQuantidade = new System.Windows.Forms.TextBox();
            this.bAdicionar = new System.Windows.Forms.Button();
            this.bRemover = new System.Windows.Forms.Button();
            this.gridEnderecos = new System.Windows.Forms.DataGridView();
            this.bSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridEnderecos)).BeginInit();
            this.SuspendLayout();
            // 
            // txtProduto
            // 
            this.txtProduto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProduto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProduto.Location = new System.Drawing.Point(7, 60);
            this.txtProduto.Name = "txtProduto";
            this.txtProduto.Size = new System.Drawing.Size(586, 27);
            this.txtProduto.ReadOnly = true;
            this.txtProduto.TabStop = false;
            // 
            // lblEndereco
            // 
            this.lblEndereco.AutoSize = true;
            this.lblEndereco.Location = new System.Drawing.Point(7, 95);
            this.lblEndereco.Name = "lblEndereco";
            this.lblEndereco.Text = "Endereço";
            // 
            // txtCodigoEndereco
            // 
            this.txtCodigoEndereco.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoEndereco.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoEndereco.Location = new System.Drawing.Point(7, 117);
            this.txtCodigoEndereco.Name = "txtCodigoEndereco";
            this.txtCodigoEndereco.Size = new System.Drawing.Size(90, 27);
            this.txtCodigoEndereco.TabIndex = 0;
            this.txtCodigoEndereco.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoEndereco.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoEndereco_KeyDown);
            // 
            // txtDescricaoEndereco
            // 
            this.txtDescricaoEndereco.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoEndereco.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricaoEndereco.Location = new System.Drawing.Point(103, 117);
            this.txtDescricaoEndereco.Name = "txtDescricaoEndereco";
            this.txtDescricaoEndereco.Size = new System.Drawing.Size(250, 27);
            this.txtDescricaoEndereco.ReadOnly = true;
            this.txtDescricaoEndereco.TabStop = false;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.AutoSize = true;
            this.lblQuantidade.Location = new System.Drawing.Point(359, 95);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.Text = "Quantidade";
            // 
            // txtQuantidade
            // 
            this.txtQuantidade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQuantidade.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuantidade.Location = new System.Drawing.Point(359, 117);
            this.txtQuantidade.Name = "txtQuantidade";
            this.txtQuantidade.Size = new System.Drawing.Size(90, 27);
            this.txtQuantidade.TabIndex = 1;
            this.txtQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bAdicionar
            // 
            this.bAdicionar.Location = new System.Drawing.Point(455, 117);
            this.bAdicionar.Name = "bAdicionar";
            this.bAdicionar.Size = new System.Drawing.Size(66, 27);
            this.bAdicionar.TabIndex = 2;
            this.bAdicionar.Text = "Adicionar";
            this.bAdicionar.Click += new System.EventHandler(this.bAdicionar_Click);
            // 
            // bRemover
            // 
            this.bRemover.Location = new System.Drawing.Point(527, 117);
            this.bRemover.Name = "bRemover";
            this.bRemover.Size = new System.Drawing.Size(66, 27);
            this.bRemover.TabIndex = 3;
            this.bRemover.Text = "Remover";
            this.bRemover.Click += new System.EventHandler(this.bRemover_Click);
            // 
            // gridEnderecos
            // 
            this.gridEnderecos.Location = new System.Drawing.Point(7, 152);
            this.gridEnderecos.Name = "gridEnderecos";
            this.gridEnderecos.Size = new System.Drawing.Size(586, 230);
            this.gridEnderecos.AllowUserToAddRows = false;
            this.gridEnderecos.ReadOnly = true;
            this.gridEnderecos.RowHeadersVisible = false;
            this.gridEnderecos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridEnderecos.ColumnCount = 3;
            this.gridEnderecos.Columns[0].HeaderText = "Código";
            this.gridEnderecos.Columns[1].HeaderText = "Endereço";
            this.gridEnderecos.Columns[1].Width = 300;
            this.gridEnderecos.Columns[2].HeaderText = "Quantidade";
            // 
            // bSair
            // 
            this.bSair.Location = new System.Drawing.Point(503, 392);
            this.bSair.Name = "bSair";
            this.bSair.Size = new System.Drawing.Size(90, 35);
            this.bSair.Text = "Sair";
            this.bSair.Click += new System.EventHandler(this.bSair_Click);
            // 
            // TelaBalancoEnderecoEstoque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 440);
            this.ControlBox = false;
            this.Controls.Add(this.bSair);
            this.Controls.Add(this.gridEnderecos);
            this.Controls.Add(this.bRemover);
            this.Controls.Add(this.bAdicionar);
            this.Controls.Add(this.txtQuantidade);
            this.Controls.Add(this.lblQuantidade);
            this.Controls.Add(this.txtDescricaoEndereco);
            this.Controls.Add(this.txtCodigoEndereco);
            this.Controls.Add(this.lblEndereco);
            this.Controls.Add(this.txtProduto);
            this.MaximizeBox = false;
            this.Name = "TelaBalancoEnderecoEstoque";
            this.Resizable = false;
            this.Text = "Balanço - Endereços de Estoque";
            ((System.ComponentModel.ISupportInitialize)(this.gridEnderecos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtProduto;
        private MetroFramework.Controls.MetroLabel lblEndereco;
        private System.Windows.Forms.TextBox txtCodigoEndereco;
        private System.Windows.Forms.TextBox txtDescricaoEndereco;
        private MetroFramework.Controls.MetroLabel lblQuantidade;
        private System.Windows.Forms.TextBox txtQuantidade;
        private System.Windows.Forms.Button bAdicionar;
        private System.Windows.Forms.Button bRemover;
        private System.Windows.Forms.DataGridView gridEnderecos;
        private System.Windows.Forms.Button bSair;
    }
}
