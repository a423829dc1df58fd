namespace GalraRex.CIH_WinForms.Estoque
{
    partial class TelaBalancoRastreabilidade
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
            this.txtQuantidadeBalanco = new System.Windows.Forms.TextBox();
            this.lblIdentificador = new MetroFramework.Controls.MetroLabel();
            this.txtIdentificador = new System.Windows.Forms.TextBox();
            this.lblQuantidade = new MetroFramework.Controls.MetroLabel();
            this.txtQuantidade = new System.Windows.Forms.TextBox();
            this.bAdicionar = new System.Windows.Forms.Button();
            this.bRemover = new System.Windows.Forms.Button();
            this.gridRastreabilidades = new System.Windows.Forms.DataGridView();
            this.bConfirmar = new System.Windows.Forms.Button();
            this.bSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridRastreabilidades)).BeginInit();
            this.SuspendLayout();
            // 
            // txtProduto
            // 
            this.txtProduto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProduto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProduto.Location = new System.Drawing.Point(7, 60);
            this.txtProduto.Name = "txtProduto";
            this.txtProduto.Size = new System.Drawing.Size(436, 27);
            this.txtProduto.ReadOnly = true;
            this.txtProduto.TabStop = false;
            // 
            // txtQuantidadeBalanco
            // 
            this.txtQuantidadeBalanco.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQuantidadeBalanco.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuantidadeBalanco.Location = new System.Drawing.Point(449, 60);
            this.txtQuantidadeBalanco.Name = "txtQuantidadeBalanco";
            this.txtQuantidadeBalanco.Size = new System.Drawing.Size(144, 27);
            this.txtQuantidadeBalanco.ReadOnly = true;
            this.txtQuantidadeBalanco.TabStop = false;
            this.txtQuantidadeBalanco.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIdentificador
            // 
            this.lblIdentificador.AutoSize = true;
            this.lblIdentificador.Location = new System.Drawing.Point(7, 95);
            this.lblIdentificador.Name = "lblIdentificador";
            this.lblIdentificador.Text = "Rastreabilidade";
            // 
            // txtIdentificador
            // 
            this.txtIdentificador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIdentificador.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdentificador.Location = new System.Drawing.Point(7, 117);
            this.txtIdentificador.Name = "txtIdentificador";
            this.txtIdentificador.Size = new System.Drawing.Size(346, 27);
            this.txtIdentificador.TabIndex = 0;
            this.txtIdentificador.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIdentificador_KeyDown);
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
            // gridRastreabilidades
            // 
            this.gridRastreabilidades.Location = new System.Drawing.Point(7, 152);
            this.gridRastreabilidades.Name = "gridRastreabilidades";
            this.gridRastreabilidades.Size = new System.Drawing.Size(586, 230);
            this.gridRastreabilidades.AllowUserToAddRows = false;
            this.gridRastreabilidades.ReadOnly = true;
            this.gridRastreabilidades.RowHeadersVisible = false;
            this.gridRastreabilidades.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridRastreabilidades.ColumnCount = 3;
            this.gridRastreabilidades.Columns[0].HeaderText = "Identificador";
            this.gridRastreabilidades.Columns[1].HeaderText = "Descrição";
            this.gridRastreabilidades.Columns[1].Width = 300;
            this.gridRastreabilidades.Columns[2].HeaderText = "Quantidade";
            // 
            // bConfirmar
            // 
            this.bConfirmar.Location = new System.Drawing.Point(407, 392);
            this.bConfirmar.Name = "bConfirmar";
            this.bConfirmar.Size = new System.Drawing.Size(90, 35);
            this.bConfirmar.TabIndex = 4;
            this.bConfirmar.Text = "Confirmar";
            this.bConfirmar.Click += new System.EventHandler(this.bConfirmar_Click);
            // 
            // bSair
            // 
            this.bSair.Location = new System.Drawing.Point(503, 392);
            this.bSair.Name = "bSair";
            this.bSair.Size = new System.Drawing.Size(90, 35);
            this.bSair.Text = "Sair";
            this.bSair.Click += new System.EventHandler(this.bSair_Click);
            // 
            // TelaBalancoRastreabilidade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 440);
            this.ControlBox = false;
            this.Controls.Add(this.bSair);
            this.Controls.Add(this.bConfirmar);
            this.Controls.Add(this.gridRastreabilidades);
            this.Controls.Add(this.bRemover);
            this.Controls.Add(this.bAdicionar);
            this.Controls.Add(this.txtQuantidade);
            this.Controls.Add(this.lblQuantidade);
            this.Controls.Add(this.txtIdentificador);
            this.Controls.Add(this.lblIdentificador);
            this.Controls.Add(this.txtQuantidadeBalanco);
            this.Controls.Add(this.txtProduto);
            this.MaximizeBox = false;
            this.Name = "TelaBalancoRastreabilidade";
            this.Resizable = false;
            this.Text = "Balanço - Rastreabilidades";
            ((System.ComponentModel.ISupportInitialize)(this.gridRastreabilidades)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtProduto;
        private System.Windows.Forms.TextBox txtQuantidadeBalanco;
        private MetroFramework.Controls.MetroLabel lblIdentificador;
        private System.Windows.Forms.TextBox txtIdentificador;
        private MetroFramework.Controls.MetroLabel lblQuantidade;
        private System.Windows.Forms.TextBox txtQuantidade;
        private System.Windows.Forms.Button bAdicionar;
        private System.Windows.Forms.Button bRemover;
        private System.Windows.Forms.DataGridView gridRastreabilidades;
        private System.Windows.Forms.Button bConfirmar;
        private System.Windows.Forms.Button bSair;
    }
}
