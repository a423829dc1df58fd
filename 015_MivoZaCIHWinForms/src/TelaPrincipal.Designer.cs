namespace MivoZa.CIH_WinForms
{
    partial class TelaPrincipal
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

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de códigos.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mCadastros = new System.Windows.Forms.ToolStripMenuItem();
            this.mCadBanco = new System.Windows.Forms.ToolStripMenuItem();
            this.mCadBeneficiario = new System.Windows.Forms.ToolStripMenuItem();
            this.mCadConfiguracaoBoleto = new System.Windows.Forms.ToolStripMenuItem();
            this.mContaCorrente = new System.Windows.Forms.ToolStripMenuItem();
            this.mMovimentacoes = new System.Windows.Forms.ToolStripMenuItem();
            this.mGeracaoBoletos = new System.Windows.Forms.ToolStripMenuItem();
            this.mGeracaoRemessa = new System.Windows.Forms.ToolStripMenuItem();
            this.mBaixaRetorno = new System.Windows.Forms.ToolStripMenuItem();
            this.mReimpressaoBoletos = new System.Windows.Forms.ToolStripMenuItem();
            this.mRelatorioRemessa = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.geraçãoDeBoletosOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mCadastros,
            this.mMovimentacoes});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(632, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            // 
            // mCadastros
            // 
            this.mCadastros.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mCadBanco,
            this.mCadBeneficiario,
            this.mCadConfiguracaoBoleto,
            this.mContaCorrente});
            this.mCadastros.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.mCadastros.Name = "mCadastros";
            this.mCadastros.Size = new System.Drawing.Size(71, 20);
            this.mCadastros.Text = "Cadastros";
            // 
            // mCadBanco
            // 
            this.mCadBanco.ImageTransparentColor = System.Drawing.Color.Black;
            this.mCadBanco.Name = "mCadBanco";
            this.mCadBanco.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.mCadBanco.Size = new System.Drawing.Size(204, 22);
            this.mCadBanco.Text = "Bancos";
            this.mCadBanco.Click += new System.EventHandler(this.mCadBanco_Click);
            // 
            // mCadBeneficiario
            // 
            this.mCadBeneficiario.ImageTransparentColor = System.Drawing.Color.Black;
            this.mCadBeneficiario.Name = "mCadBeneficiario";
            this.mCadBeneficiario.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
            this.mCadBeneficiario.Size = new System.Drawing.Size(204, 22);
            this.mCadBeneficiario.Text = "Beneficiários";
            this.mCadBeneficiario.Click += new System.EventHandler(this.mCadBeneficiario_Click);
            // 
            // mCadConfiguracaoBoleto
            // 
            this.mCadConfiguracaoBoleto.Name = "mCadConfiguracaoBoleto";
            this.mCadConfiguracaoBoleto.Size = new System.Drawing.Size(204, 22);
            this.mCadConfiguracaoBoleto.Text = "Configurações de Boleto";
            this.mCadConfiguracaoBoleto.Click += new System.EventHandler(this.mCadConfiguracaoBoleto_Click);
            // 
            // mContaCorrente
            // 
            this.mContaCorrente.ImageTransparentColor = System.Drawing.Color.Black;
            this.mContaCorrente.Name = "mContaCorrente";
            this.mContaCorrente.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
            this.mContaCorrente.Size = new System.Drawing.Size(204, 22);
            this.mContaCorrente.Text = "Contas Corrente";
            this.mContaCorrente.Click += new System.EventHandler(this.mContaCorrente_Click);
            // 
            // mMovimentacoes
            // 
            this.mMovimentacoes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mGeracaoBoletos,
            this.mGeracaoRemessa,
            this.mBaixaRetorno,
            this.mReimpressaoBoletos,
            this.mRelatorioRemessa,
            this.geraçãoDeBoletosOnlineToolStripMenuItem});
            this.mMovimentacoes.Name = "mMovimentacoes";
            this.mMovimentacoes.Size = new System.Drawing.Size(104, 20);
            this.mMovimentacoes.Text = "Movimentações";
            // 
            // mGeracaoBoletos
            // 
            this.mGeracaoBoletos.Name = "mGeracaoBoletos";
            this.mGeracaoBoletos.Size = new System.Drawing.Size(213, 22);
            this.mGeracaoBoletos.Text = "Geração de Boletos";
            this.mGeracaoBoletos.Click += new System.EventHandler(this.mGeracaoBoletos_Click);
            // 
            // mGeracaoRemessa
            // 
            this.mGeracaoRemessa.Name = "mGeracaoRemessa";
            this.mGeracaoRemessa.Size = new System.Drawing.Size(213, 22);
            this.mGeracaoRemessa.Text = "Geração de Remessa";
            this.mGeracaoRemessa.Click += new System.EventHandler(this.mGeracaoRemessa_Click);
            // 
            // mBaixaRetorno
            // 
            this.mBaixaRetorno.Name = "mBaixaRetorno";
            this.mBaixaRetorno.Size = new System.Drawing.Size(213, 22);
            this.mBaixaRetorno.Text = "Baixa de Retorno";
            this.mBaixaRetorno.Click += new System.EventHandler(this.mBaixaRetorno_Click);
            // 
            // mReimpressaoBoletos
            // 
            this.mReimpressaoBoletos.Name = "mReimpressaoBoletos";
            this.mReimpressaoBoletos.Size = new System.Drawing.Size(213, 22);
            this.mReimpressaoBoletos.Text = "Reimpressão de Boletos";
            this.mReimpressaoBoletos.Click += new System.EventHandler(this.mReimpressaoBoletos_Click);
            // 
            // mRelatorioRemessa
            // 
            this.mRelatorioRemessa.Name = "mRelatorioRemessa";
            this.mRelatorioRemessa.Size = new System.Drawing.Size(213, 22);
            this.mRelatorioRemessa.Text = "Relatório de Remessa";
            this.mRelatorioRemessa.Click += new System.EventHandler(this.mRelatorioRemessa_Click);
            // 
            // geraçãoDeBoletosOnlineToolStripMenuItem
            // 
            this.geraçãoDeBoletosOnlineToolStripMenuItem.Name = "geraçãoDeBoletosOnlineToolStripMenuItem";
            this.geraçãoDeBoletosOnlineToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.geraçãoDeBoletosOnlineToolStripMenuItem.Text = "Geração de Boletos Online";
            this.geraçãoDeBoletosOnlineToolStripMenuItem.Click += new System.EventHandler(this.geraçãoDeBoletosOnlineToolStripMenuItem_Click);
            // 
            // TelaPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::MivoZa.CIH_WinForms.Properties.Resources.backgroundAlvavex;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(632, 453);
            this.Controls.Add(this.menuStrip);
            this.DoubleBuffered = true;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "TelaPrincipal";
            this.Text = "TelaPrincipal";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mCadastros;
        private System.Windows.Forms.ToolStripMenuItem mCadBanco;
        private System.Windows.Forms.ToolStripMenuItem mCadBeneficiario;
        private System.Windows.Forms.ToolStripMenuItem mCadConfiguracaoBoleto;
        private System.Windows.Forms.ToolStripMenuItem mContaCorrente;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem mMovimentacoes;
        private System.Windows.Forms.ToolStripMenuItem mGeracaoBoletos;
        private System.Windows.Forms.ToolStripMenuItem mGeracaoRemessa;
        private System.Windows.Forms.ToolStripMenuItem mBaixaRetorno;
        private System.Windows.Forms.ToolStripMenuItem mReimpressaoBoletos;
        private System.Windows.Forms.ToolStripMenuItem mRelatorioRemessa;
        private System.Windows.Forms.ToolStripMenuItem geraçãoDeBoletosOnlineToolStripMenuItem;
    }
}
