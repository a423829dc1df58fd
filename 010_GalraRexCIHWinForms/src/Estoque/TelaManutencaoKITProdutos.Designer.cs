namespace GalraRex.CIH_WinForms.Estoque
{
    partial class TelaManutencaoKITProdutos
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
            this.txtCodigoProduto = new System.Windows.Forms.TextBox();
            this.txtDescricaoProduto = new System.Windows.Forms.TextBox();
            this.lblEstoque = new MetroFramework.Controls.MetroLabel();
            this.txtEstoque = new System.Windows.Forms.TextBox();
            this.lblOperacao = new MetroFramework.Controls.MetroLabel();
            this.cboOperacao = new MetroFramework.Controls.MetroComboBox();
            this.lblQuantidade = new MetroFramework.Controls.MetroLabel();
            this.txtQuantidade = new System.Windows.Forms.TextBox();
            this.gridItens = new System.Windows.Forms.DataGridView();
            this.bConfirmar = new System.Windows.Forms.Button();
            this.bSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProduto
            // 
            this.lblProduto.AutoSize = true;
            this.lblProduto.Location = new System.Drawing.Point(7, 60);
            this.lblProduto.Name = "lblProduto";
            this.lblProduto.Text = "Produto (Kit)";
            // 
            // txtCodigoProduto
            // 
            this.txtCodigoProduto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodigoProduto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoProduto.Location = new System.Drawing.Point(7, 82);
            this.txtCodigoProduto.Name = "txtCodigoProduto";
            this.txtCodigoProduto.Size = new System.Drawing.Size(119, 27);
            this.txtCodigoProduto.TabIndex = 0;
            this.txtCodigoProduto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoProduto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoProduto_KeyDown);
            // 
            // txtDescricaoProduto
            // 
            this.txtDescricaoProduto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescricaoProduto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescricaoProduto.Location = new System.Drawing.Point(132, 82);
            this.txtDescricaoProduto.Name = "txtDescricaoProduto";
            this.txtDescricaoProduto.Size = new System.Drawing.Size(470, 27);
            this.txtDescricaoProduto.ReadOnly = true;
            this.txtDescricaoProduto.TabStop = false;
            // 
            // lblEstoque
            // 
            this.lblEstoque.AutoSize = true;
            this.lblEstoque.Location = new System.Drawing.Point(608, 60);
            this.lblEstoque.Name = "lblEstoque";
            this.lblEstoque.Text = "Estoque";
            // 
            // txtEstoque
            // 
            this.txtEstoque.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEstoque.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEstoque.Location = new System.Drawing.Point(608, 82);
            this.txtEstoque.Name = "txtEstoque";
            this.txtEstoque.Size = new System.Drawing.Size(145, 27);
            this.txtEstoque.ReadOnly = true;
            this.txtEstoque.TabStop = false;
            this.txtEstoque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOperacao
            // 
            this.lblOperacao.AutoSize = true;
            this.lblOperacao.Location = new System.Drawing.Point(7, 115);
            this.lblOperacao.Name = "lblOperacao";
            this.lblOperacao.Text = "Operação";
            // 
            // cboOperacao
            // 
            this.cboOperacao.Location = new System.Drawing.Point(7, 137);
            this.cboOperacao.Name = "cboOperacao";
            this.cboOperacao.Size = new System.Drawing.Size(200, 29);
            this.cboOperacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOperacao.Items.AddRange(new object[] { "Montar", "Desmontar" });
            this.cboOperacao.TabIndex = 1;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.AutoSize = true;
            this.lblQuantidade.Location = new System.Drawing.Point(217, 115);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.Text = "Quantidade";
            // 
            // txtQuantidade
            // 
            this.txtQuantidade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQuantidade.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuantidade.Location = new System.Drawing.Point(217, 137);
            this.txtQuantidade.Name = "txtQuantidade";
            this.txtQuantidade.Size = new System.Drawing.Size(119, 27);
            this.txtQuantidade.TabIndex = 2;
            this.txtQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantidade.TextChanged += new System.EventHandler(this.txtQuantidade_TextChanged);
            // 
            // gridItens
            // 
            this.gridItens.Location = new System.Drawing.Point(7, 175);
            this.gridItens.Name = "gridItens";
            this.gridItens.Size = new System.Drawing.Size(746, 230);
            this.gridItens.AllowUserToAddRows = false;
            this.gridItens.ReadOnly = true;
            this.gridItens.RowHeadersVisible = false;
            this.gridItens.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridItens.ColumnCount = 6;
            this.gridItens.Columns[0].HeaderText = "Código";
            this.gridItens.Columns[1].HeaderText = "Descrição";
            this.gridItens.Columns[1].Width = 240;
            this.gridItens.Columns[2].HeaderText = "Un.";
            this.gridItens.Columns[2].Width = 50;
            this.gridItens.Columns[3].HeaderText = "Qtd. por Kit";
            this.gridItens.Columns[4].HeaderText = "Estoque";
            this.gridItens.Columns[5].HeaderText = "Qtd. Total";
            this.gridItens.TabStop = false;
            // 
            // bConfirmar
            // 
            this.bConfirmar.Location = new System.Drawing.Point(567, 420);
            this.bConfirmar.Name = "bConfirmar";
            this.bConfirmar.Size = new System.Drawing.Size(90, 35);
            this.bConfirmar.TabIndex = 3;
            this.bConfirmar.Text = "Confirmar";
            this.bConfirmar.Click += new System.EventHandler(this.bConfirmar_Click);
            // 
            // bSair
            // 
            this.bSair.Location = new System.Drawing.Point(663, 420);
            this.bSair.Name = "bSair";
            this.bSair.Size = new System.Drawing.Size(90, 35);
            this.bSair.TabIndex = 4;
            this.bSair.Text = "Sair";
            this.bSair.Click += new System.EventHandler(this.bSair_Click);
            // 
            // TelaManutencaoKITProdutos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.ControlBox = false;
            this.Controls.Add(this.bSair);
            this.Controls.Add(this.bConfirmar);
            this.Controls.Add(this.gridItens);
            this.Controls.Add(this.txtQuantidade);
            this.Controls.Add(this.lblQuantidade);
            this.Controls.Add(this.cboOperacao);
            this.Controls.Add(this.lblOperacao);
            this.Controls.Add(this.txtEstoque);
            this.Controls.Add(this.lblEstoque);
            this.Controls.Add(this.txtDescricaoProduto);
            this.Controls.Add(this.txtCodigoProduto);
            this.Controls.Add(this.lblProduto);
            this.MaximizeBox = false;
            this.Name = "TelaManutencaoKITProdutos";
            this.Resizable = false;
            this.Text = "Manutenção de Kit de Produtos";
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblProduto;
        private System.Windows.Forms.TextBox txtCodigoProduto;
        private System.Windows.Forms.TextBox txtDescricaoProduto;
        private MetroFramework.Controls.MetroLabel lblEstoque;
        private System.Windows.Forms.TextBox txtEstoque;
        private MetroFramework.Controls.MetroLabel lblOperacao;
        private MetroFramework.Controls.MetroComboBox cboOperacao;
        private MetroFramework.Controls.MetroLabel lblQuantidade;
        private System.Windows.Forms.TextBox txtQuantidade;
        private System.Windows.Forms.DataGridView gridItens;
        private System.Windows.Forms.Button bConfirmar;
        private System.Windows.Forms.Button bSair;
    }
}
