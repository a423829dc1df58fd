namespace GalraRex.CIH_WinForms.Ecommerce
{
    partial class RelatoriosEcommerce
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sbTabledPanel1 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbTabledPanel(this.components);
            this.tbpSituacaoProdutos = new System.Windows.Forms.TabPage();
            this.tbpMovimentacoes = new System.Windows.Forms.TabPage();
            this.sbGroupBox1 = new JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox();
            this.sbComboBox1 = new JalteTia.Apresentacao.Win.Controles.SbComboBox();
            this.sbLabel1 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbTabledPanel1.SuspendLayout();
            this.tbpSituacaoProdutos.SuspendLayout();
            this.sbGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sbTabledPanel1
            // 
            this.sbTabledPanel1.Bloqueavel = true;
            this.sbTabledPanel1.Controls.Add(this.tbpSituacaoProdutos);
            this.sbTabledPanel1.Controls.Add(this.tbpMovimentacoes);
            this.sbTabledPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbTabledPanel1.Habilitavel = true;
            this.sbTabledPanel1.ID = null;
            this.sbTabledPanel1.Location = new System.Drawing.Point(0, 0);
            this.sbTabledPanel1.Marcado = true;
            this.sbTabledPanel1.Name = "sbTabledPanel1";
            this.sbTabledPanel1.Nome = "sbTabledPanel1";
            this.sbTabledPanel1.SelectedIndex = 0;
            this.sbTabledPanel1.Size = new System.Drawing.Size(614, 298);
            this.sbTabledPanel1.TabIndex = 0;
            this.sbTabledPanel1.Valor = "";
            this.sbTabledPanel1.ValorInteiro = -1;
            // 
            // tbpSituacaoProdutos
            // 
            this.tbpSituacaoProdutos.Controls.Add(this.sbGroupBox1);
            this.tbpSituacaoProdutos.Location = new System.Drawing.Point(4, 22);
            this.tbpSituacaoProdutos.Name = "tbpSituacaoProdutos";
            this.tbpSituacaoProdutos.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSituacaoProdutos.Size = new System.Drawing.Size(606, 272);
            this.tbpSituacaoProdutos.TabIndex = 0;
            this.tbpSituacaoProdutos.Text = "Produtos Integrados";
            this.tbpSituacaoProdutos.UseVisualStyleBackColor = true;
            // 
            // tbpMovimentacoes
            // 
            this.tbpMovimentacoes.Location = new System.Drawing.Point(4, 22);
            this.tbpMovimentacoes.Name = "tbpMovimentacoes";
            this.tbpMovimentacoes.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMovimentacoes.Size = new System.Drawing.Size(591, 248);
            this.tbpMovimentacoes.TabIndex = 1;
            this.tbpMovimentacoes.Text = "Movimentações Ecommerce";
            this.tbpMovimentacoes.UseVisualStyleBackColor = true;
            // 
            // sbGroupBox1
            // 
            this.sbGroupBox1.Bloqueavel = false;
            this.sbGroupBox1.Controls.Add(this.sbLabel1);
            this.sbGroupBox1.Controls.Add(this.sbComboBox1);
            this.sbGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.sbGroupBox1.Habilitavel = true;
            this.sbGroupBox1.ID = null;
            this.sbGroupBox1.Indice = null;
            this.sbGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.sbGroupBox1.Marcado = false;
            this.sbGroupBox1.Name = "sbGroupBox1";
            this.sbGroupBox1.Nome = "gpbFiltros";
            this.sbGroupBox1.Sabre.IndiceGlobalizacao = null;
            this.sbGroupBox1.Size = new System.Drawing.Size(600, 136);
            this.sbGroupBox1.TabIndex = 0;
            this.sbGroupBox1.TabStop = false;
            this.sbGroupBox1.Text = "Critérios";
            this.sbGroupBox1.Valor = "Critérios";
            this.sbGroupBox1.ValorInteiro = 0;
            // 
            // sbComboBox1
            // 
            this.sbComboBox1.FormattingEnabled = true;
            this.sbComboBox1.Habilitavel = true;
            this.sbComboBox1.ID = null;
            this.sbComboBox1.Location = new System.Drawing.Point(7, 43);
            this.sbComboBox1.Marcado = false;
            this.sbComboBox1.Name = "sbComboBox1";
            this.sbComboBox1.Nome = "sbComboBox1";
            this.sbComboBox1.Size = new System.Drawing.Size(231, 21);
            this.sbComboBox1.TabIndex = 0;
            this.sbComboBox1.Valor = "";
            this.sbComboBox1.ValorBooleano = false;
            this.sbComboBox1.ValorInteiro = -1;
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.ID = null;
            this.sbLabel1.Indice = null;
            this.sbLabel1.Location = new System.Drawing.Point(7, 24);
            this.sbLabel1.Marcado = false;
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Nome = "sbLabel1";
            this.sbLabel1.Sabre.IndiceGlobalizacao = null;
            this.sbLabel1.Size = new System.Drawing.Size(63, 13);
            this.sbLabel1.TabIndex = 1;
            this.sbLabel1.Text = "Ordenar por";
            this.sbLabel1.Valor = "Ordenar por";
            this.sbLabel1.ValorInteiro = 0;
            // 
            // RelatoriosEcommerce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 298);
            this.Controls.Add(this.sbTabledPanel1);
            this.Name = "RelatoriosEcommerce";
            this.Text = "Relatórios Ecommerce";
            this.sbTabledPanel1.ResumeLayout(false);
            this.tbpSituacaoProdutos.ResumeLayout(false);
            this.sbGroupBox1.ResumeLayout(false);
            this.sbGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbTabledPanel sbTabledPanel1;
        private System.Windows.Forms.TabPage tbpSituacaoProdutos;
        private System.Windows.Forms.TabPage tbpMovimentacoes;
        private JalteTia.Apresentacao.Win.Controles.Agrupadores.SbGroupBox sbGroupBox1;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel1;
        private JalteTia.Apresentacao.Win.Controles.SbComboBox sbComboBox1;
    }
}
