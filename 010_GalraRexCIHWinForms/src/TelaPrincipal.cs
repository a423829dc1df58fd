/*
 * Acts as the application's main window: a maximized MDI container with a stretched background
 * image and a single "Cadastros" menu. Each menu item's click handler creates a new instance of a
 * registration or stock screen and opens it. Most screens are created with
 * ETipoChamadaCadastro.Padrao and a null second argument and opened modelessly with Show, while
 * the balance and grid movement screens open modally with ShowDialog and are disposed right after
 * they close. The components container owns the tooltip and is released in Dispose.
 */
using System;
using System.Windows.Forms;
using GalraRex.CIH_WinForms.Cadastros;
using GalraRex.CIH_WinForms.Cadastros.BensImobilizados;
using GalraRex.CIH_WinForms.Cadastros.ConfiguracaoImpressao;
using GalraRex.CIH_WinForms.Cadastros.ContasContabeis;
using GalraRex.CIH_WinForms.Cadastros.EstruturasResultados;
using GalraRex.CIH_WinForms.Cadastros.MetasVendas;
using GalraRex.CIH_WinForms.Estoque;
using GalraRex.CIH_WinForms.Logistica;
using GalraRex.DominioProblema.Enumeradores;
using GalraRex.DominioProblema.Views;

namespace GalraRex.CIH_WinForms
{
    public class TelaPrincipal : Form
    {
        /// <summary>
        /// Assigned to MainMenuStrip, which lets MDI child menus merge into it and gives the form's
        /// keyboard menu access.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mCadastros;
        private System.Windows.Forms.ToolStripMenuItem mCadBemImobilizado;
        private System.Windows.Forms.ToolStripMenuItem mCadUtilizacaoBem;
        private System.Windows.Forms.ToolStripMenuItem mCadCentroCusto;
        private System.Windows.Forms.ToolStripMenuItem mCadContaContabil;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem mCadContasPadrao;
        private System.Windows.Forms.ToolStripMenuItem mCadEstruturaResultados;
        private System.Windows.Forms.ToolStripMenuItem mCadMetaVendas;
        private System.Windows.Forms.ToolStripMenuItem mCadSazonalidade;
        private System.Windows.Forms.ToolStripMenuItem configuraçõesDeImpressãoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem balançoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem movimentoGradeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manutencaoKitToolStripMenuItem;
        /// <summary>
        /// Created in InitializeComponent and passed to the ToolTip constructor, so disposing this
        /// container also disposes the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TelaPrincipal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Show returns immediately, and a modeless form disposes itself when the user closes it,
        /// so no Dispose call is needed here; each click opens another independent window.
        /// </summary>
        private void mCadBemImobilizado_Click(object sender, EventArgs e)
        {
            var tela = new FormCadBemImobilizado(ETipoChamadaCadastro.Padrao, null);
            tela.Show();
        }

        private void mCadUtilizacaoBem_Click(object sender, EventArgs e)
        {
            var tela = new FormCadUtilizacaoBem(ETipoChamadaCadastro.Padrao, null);
            tela.Show();
        }

        private void mCadCentroCusto_Click(object sender, EventArgs e)
        {
            var tela = new FormCadCentrosCusto(ETipoChamadaCadastro.Padrao, null);
            tela.Show();
        }



        private void mCadContaContabil_Click(object sender, EventArgs e)
        {
            var tela = new FormCadContasContabeis(ETipoChamadaCadastro.Padrao, null);
            tela.Show();
        }
        
        private void mCadContasPadrao_Click(object sender, EventArgs e)
        {
            // This screen takes no constructor arguments, unlike the other registration screens
            // opened from this menu.
            var tela = new FormConfiguracaoContasPadrao();
            tela.Show();
        }

        private void mCadEstruturaResultados_Click(object sender, EventArgs e)
        {
            var tela = new FormCadEstruturasResultados(ETipoChamadaCadastro.Padrao, null);
            tela.Show();
        }

        private void mCadMetaVendas_Click(object sender, EventArgs e)
        {
            var tela = new FormCadMetaVendas(ETipoChamadaCadastro.Padrao, null);
            tela.Show();
        }

        private void mCadSazonalidade_Click(object sender, EventArgs e)
        {
            var tela = new FormCadSazonalidadeMetas(ETipoChamadaCadastro.Padrao, null);
            tela.Show();
        }



        private void configuraçõesDeImpressãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var tela = new FormCadConfiguracaoImpressao(ETipoChamadaCadastro.Padrao, null);
            tela.Show();
        }

        private void mCadastros_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, and a modal form is only hidden on close, not
        /// disposed, so Dispose must be called explicitly to free its handle and controls.
        /// </summary>
        private void balançoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TelaBalanco t = new TelaBalanco();
            t.ShowDialog();
            t.Dispose();
        }

        private void movimentoGradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The screen always opens with these fixed literal arguments, whatever product the
            // user is working on.
            TelaEntradaSaidaGrade t = new TelaEntradaSaidaGrade("7507", "produto teste", EStatusMovimentoCaracteristica.Entrada,0);
            t.ShowDialog();
            t.Dispose();
        }

        /// <summary>
        /// Opened modelessly like the registration screens, so it disposes itself on close and is
        /// not disposed here.
        /// </summary>
        private void manutencaoKitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TelaManutencaoKITProdutos t = new TelaManutencaoKITProdutos();
            t.Show();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container here releases the tooltip before base.Dispose tears down the
            // menu strip and the other controls.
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mCadastros = new System.Windows.Forms.ToolStripMenuItem();
            this.mCadBemImobilizado = new System.Windows.Forms.ToolStripMenuItem();
            this.mCadUtilizacaoBem = new System.Windows.Forms.ToolStripMenuItem();
            this.mCadCentroCusto = new System.Windows.Forms.ToolStripMenuItem();
            this.mCadContaContabil = new System.Windows.Forms.ToolStripMenuItem();
            this.mCadContasPadrao = new System.Windows.Forms.ToolStripMenuItem();
            this.mCadEstruturaResultados = new System.Windows.Forms.ToolStripMenuItem();
            this.mCadMetaVendas = new System.Windows.Forms.ToolStripMenuItem();
            this.mCadSazonalidade = new System.Windows.Forms.ToolStripMenuItem();
            this.configuraçõesDeImpressãoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.balançoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.movimentoGradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.manutencaoKitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mCadastros});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(632, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            // 
            // mCadastros
            // 
            this.mCadastros.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mCadBemImobilizado,
            this.mCadUtilizacaoBem,
            this.mCadCentroCusto,
            this.mCadContaContabil,
            this.mCadContasPadrao,
            this.mCadEstruturaResultados,
            this.mCadMetaVendas,
            this.mCadSazonalidade,
            this.configuraçõesDeImpressãoToolStripMenuItem,
            this.balançoToolStripMenuItem,
            this.movimentoGradeToolStripMenuItem,
            this.manutencaoKitToolStripMenuItem});
            this.mCadastros.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.mCadastros.Name = "mCadastros";
            this.mCadastros.Size = new System.Drawing.Size(71, 20);
            this.mCadastros.Text = "Cadastros";
            this.mCadastros.Click += new System.EventHandler(this.mCadastros_Click);
            // 
            // mCadBemImobilizado
            // 
            this.mCadBemImobilizado.ImageTransparentColor = System.Drawing.Color.Black;
            this.mCadBemImobilizado.Name = "mCadBemImobilizado";
            this.mCadBemImobilizado.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.mCadBemImobilizado.Size = new System.Drawing.Size(242, 22);
            this.mCadBemImobilizado.Text = "Bens Imobilizados";
            this.mCadBemImobilizado.Click += new System.EventHandler(this.mCadBemImobilizado_Click);
            // 
            // mCadUtilizacaoBem
            // 
            this.mCadUtilizacaoBem.ImageTransparentColor = System.Drawing.Color.Black;
            this.mCadUtilizacaoBem.Name = "mCadUtilizacaoBem";
            this.mCadUtilizacaoBem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.mCadUtilizacaoBem.Size = new System.Drawing.Size(242, 22);
            this.mCadUtilizacaoBem.Text = "Utilizações de Bem";
            this.mCadUtilizacaoBem.Click += new System.EventHandler(this.mCadUtilizacaoBem_Click);
            // 
            // mCadCentroCusto
            // 
            this.mCadCentroCusto.Name = "mCadCentroCusto";
            this.mCadCentroCusto.Size = new System.Drawing.Size(242, 22);
            this.mCadCentroCusto.Text = "Centros de Custo";
            this.mCadCentroCusto.Click += new System.EventHandler(this.mCadCentroCusto_Click);
            // 
            // mCadContaContabil
            // 
            this.mCadContaContabil.ImageTransparentColor = System.Drawing.Color.Black;
            this.mCadContaContabil.Name = "mCadContaContabil";
            this.mCadContaContabil.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
            this.mCadContaContabil.Size = new System.Drawing.Size(242, 22);
            this.mCadContaContabil.Text = "Contas Contábeis";
            this.mCadContaContabil.Click += new System.EventHandler(this.mCadContaContabil_Click);
            // 
            // mCadContasPadrao
            // 
            this.mCadContasPadrao.Name = "mCadContasPadrao";
            this.mCadContasPadrao.Size = new System.Drawing.Size(242, 22);
            this.mCadContasPadrao.Text = "Configuração de Contas Padrão";
            this.mCadContasPadrao.Click += new System.EventHandler(this.mCadContasPadrao_Click);
            // 
            // mCadEstruturaResultados
            // 
            this.mCadEstruturaResultados.Name = "mCadEstruturaResultados";
            this.mCadEstruturaResultados.Size = new System.Drawing.Size(242, 22);
            this.mCadEstruturaResultados.Text = "Estruturas de Resultado";
            this.mCadEstruturaResultados.Click += new System.EventHandler(this.mCadEstruturaResultados_Click);
            // 
            // mCadMetaVendas
            // 
            this.mCadMetaVendas.Name = "mCadMetaVendas";
            this.mCadMetaVendas.Size = new System.Drawing.Size(242, 22);
            this.mCadMetaVendas.Text = "Metas de Vendas";
            this.mCadMetaVendas.Click += new System.EventHandler(this.mCadMetaVendas_Click);
            // 
            // mCadSazonalidade
            // 
            this.mCadSazonalidade.Name = "mCadSazonalidade";
            this.mCadSazonalidade.Size = new System.Drawing.Size(242, 22);
            this.mCadSazonalidade.Text = "Sazonalidades de Metas";
            this.mCadSazonalidade.Click += new System.EventHandler(this.mCadSazonalidade_Click);
            // 
            // configuraçõesDeImpressãoToolStripMenuItem
            // 
            this.configuraçõesDeImpressãoToolStripMenuItem.Name = "configuraçõesDeImpressãoToolStripMenuItem";
            this.configuraçõesDeImpressãoToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.configuraçõesDeImpressãoToolStripMenuItem.Text = "Configurações de Impressão";
            this.configuraçõesDeImpressãoToolStripMenuItem.Click += new System.EventHandler(this.configuraçõesDeImpressãoToolStripMenuItem_Click);
            // 
            // balançoToolStripMenuItem
            // 
            this.balançoToolStripMenuItem.Name = "balançoToolStripMenuItem";
            this.balançoToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.balançoToolStripMenuItem.Text = "Balanço";
            this.balançoToolStripMenuItem.Click += new System.EventHandler(this.balançoToolStripMenuItem_Click);
            // 
            // movimentoGradeToolStripMenuItem
            // 
            this.movimentoGradeToolStripMenuItem.Name = "movimentoGradeToolStripMenuItem";
            this.movimentoGradeToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.movimentoGradeToolStripMenuItem.Text = "Movimento Grade";
            this.movimentoGradeToolStripMenuItem.Click += new System.EventHandler(this.movimentoGradeToolStripMenuItem_Click);
            // 
            // manutencaoKitToolStripMenuItem
            // 
            this.manutencaoKitToolStripMenuItem.Name = "manutencaoKitToolStripMenuItem";
            this.manutencaoKitToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.manutencaoKitToolStripMenuItem.Text = "ManutencaoKit";
            this.manutencaoKitToolStripMenuItem.Click += new System.EventHandler(this.manutencaoKitToolStripMenuItem_Click);
            // 
            // TelaPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::GalraRex.CIH_WinForms.Properties.Resources.backgroundKontrolle;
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
    }
}
