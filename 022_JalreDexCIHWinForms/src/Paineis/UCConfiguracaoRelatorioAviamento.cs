/*
 * A settings panel for the aviamento report. It lists the periodicity options in a combo box,
 * offers notification and manual-generation check boxes, and lets the user pick a save folder with
 * a folder dialog that fills the location text box. IniciarInformacoes must be called to load the
 * combo, because the constructor only builds the controls.
 */
namespace JalreDex.CIH_WinForms.Paineis
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Web;
    using System.Windows.Forms;

    using JalteTia.Apresentacao.Interfaces;
    using JalteTia.Apresentacao.Win;
    using JalteTia.Enumeradores.Apresentacao;
    
    using JalreDex.Controle.Interfaces.CIH;
    using JalreDex.PrototipoCriador.Uteis.Enumeradores;
    
    public class UCConfiguracaoRelatorioAviamento 
        : SbControleOperacoesBasicas, IPainelConfiguracaoRelatorioAviamento
    {
        private JalteTia.Apresentacao.Win.Controles.SbLabel lblPeriodo;
        private JalteTia.Apresentacao.Win.Controles.SbComboBox cbxPeriodo;
        private JalteTia.Apresentacao.Win.Controles.SbCheckBox ckbNotificacao;
        private JalteTia.Apresentacao.Win.Controles.SbCheckBox ckbGeracaoManual;
        private JalteTia.Apresentacao.Win.Controles.SbLabel lblLocalizacao;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtLocalizacao;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton btnPasta;
        private System.Windows.Forms.FolderBrowserDialog fbdLocalizacao;
        private System.ComponentModel.IContainer components = null;

        public UCConfiguracaoRelatorioAviamento()
        {
            this.InitializeComponent();
        }

        public override void IniciarInformacoes()
        {
            // AddRange appends to the existing items, so a second call would list every
            // periodicity twice.
            this.cbxPeriodo.Items.AddRange(EPeriodicidadeAviamento.ObtenhaTodos().ToArray());
            // Sets the panel to the Observacao status once the options are loaded.
            this.StatusAtual = EnumeradorStatusTela.Observacao;
        }

        private void btnPasta_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked, so the text box takes SelectedPath whichever
            // button closed the dialog.
            this.fbdLocalizacao.ShowDialog();
            this.txtLocalizacao.Text = this.fbdLocalizacao.SelectedPath;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.lblPeriodo = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.cbxPeriodo = new JalteTia.Apresentacao.Win.Controles.SbComboBox();
            this.ckbNotificacao = new JalteTia.Apresentacao.Win.Controles.SbCheckBox();
            this.ckbGeracaoManual = new JalteTia.Apresentacao.Win.Controles.SbCheckBox();
            this.lblLocalizacao = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.txtLocalizacao = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.btnPasta = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.fbdLocalizacao = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.AutoSize = true;
            this.lblPeriodo.ID = null;
            this.lblPeriodo.Indice = null;
            this.lblPeriodo.Location = new System.Drawing.Point(31, 16);
            this.lblPeriodo.Marcado = false;
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.Nome = "lblPeriodo";
            this.lblPeriodo.Sabre.IndiceGlobalizacao = null;
            this.lblPeriodo.Size = new System.Drawing.Size(104, 13);
            this.lblPeriodo.TabIndex = 0;
            this.lblPeriodo.Text = "Período de Geração";
            this.lblPeriodo.Valor = "Período de Geração";
            this.lblPeriodo.ValorInteiro = 0;
            // 
            // cbxPeriodo
            // 
            this.cbxPeriodo.FormattingEnabled = true;
            this.cbxPeriodo.Habilitavel = true;
            this.cbxPeriodo.ID = null;
            this.cbxPeriodo.Location = new System.Drawing.Point(34, 32);
            this.cbxPeriodo.Marcado = false;
            this.cbxPeriodo.Name = "cbxPeriodo";
            this.cbxPeriodo.Nome = "cbxPeriodo";
            this.cbxPeriodo.Size = new System.Drawing.Size(236, 21);
            this.cbxPeriodo.TabIndex = 1;
            this.cbxPeriodo.Valor = "";
            this.cbxPeriodo.ValorBooleano = false;
            this.cbxPeriodo.ValorInteiro = -1;
            // 
            // ckbNotificacao
            // 
            this.ckbNotificacao.AutoSize = true;
            this.ckbNotificacao.ID = null;
            this.ckbNotificacao.Indice = null;
            this.ckbNotificacao.Location = new System.Drawing.Point(34, 71);
            this.ckbNotificacao.Marcado = false;
            this.ckbNotificacao.Name = "ckbNotificacao";
            this.ckbNotificacao.Nome = "ckbNotificacao";
            this.ckbNotificacao.Sabre.IndiceGlobalizacao = null;
            this.ckbNotificacao.Size = new System.Drawing.Size(201, 17);
            this.ckbNotificacao.TabIndex = 2;
            this.ckbNotificacao.Text = "Notificar quando ao gerar o relatorio?";
            this.ckbNotificacao.UseVisualStyleBackColor = true;
            this.ckbNotificacao.ValorInteiro = 0;
            // 
            // ckbGeracaoManual
            // 
            this.ckbGeracaoManual.AutoSize = true;
            this.ckbGeracaoManual.ID = null;
            this.ckbGeracaoManual.Indice = null;
            this.ckbGeracaoManual.Location = new System.Drawing.Point(34, 109);
            this.ckbGeracaoManual.Marcado = false;
            this.ckbGeracaoManual.Name = "ckbGeracaoManual";
            this.ckbGeracaoManual.Nome = "ckbGeracaoManual";
            this.ckbGeracaoManual.Sabre.IndiceGlobalizacao = null;
            this.ckbGeracaoManual.Size = new System.Drawing.Size(170, 17);
            this.ckbGeracaoManual.TabIndex = 3;
            this.ckbGeracaoManual.Text = "Processo de geração manual?";
            this.ckbGeracaoManual.UseVisualStyleBackColor = true;
            this.ckbGeracaoManual.ValorInteiro = 0;
            // 
            // lblLocalizacao
            // 
            this.lblLocalizacao.AutoSize = true;
            this.lblLocalizacao.ID = null;
            this.lblLocalizacao.Indice = null;
            this.lblLocalizacao.Location = new System.Drawing.Point(31, 139);
            this.lblLocalizacao.Marcado = false;
            this.lblLocalizacao.Name = "lblLocalizacao";
            this.lblLocalizacao.Nome = "lblLocalizacao";
            this.lblLocalizacao.Sabre.IndiceGlobalizacao = null;
            this.lblLocalizacao.Size = new System.Drawing.Size(91, 13);
            this.lblLocalizacao.TabIndex = 4;
            this.lblLocalizacao.Text = "Local onde salvar";
            this.lblLocalizacao.Valor = "Local onde salvar";
            this.lblLocalizacao.ValorInteiro = 0;
            // 
            // txtLocalizacao
            // 
            this.txtLocalizacao.Conteudo = null;
            this.txtLocalizacao.ID = null;
            this.txtLocalizacao.Location = new System.Drawing.Point(34, 155);
            this.txtLocalizacao.Marcado = false;
            this.txtLocalizacao.Name = "txtLocalizacao";
            this.txtLocalizacao.Nome = "txtLocalizacao";
            this.txtLocalizacao.Size = new System.Drawing.Size(201, 20);
            this.txtLocalizacao.TabIndex = 5;
            this.txtLocalizacao.Valor = "";
            this.txtLocalizacao.ValorInteiro = 0;
            // 
            // btnPasta
            // 
            this.btnPasta.ID = "36974816";
            this.btnPasta.Image = global::JalreDex.CIH_WinForms.Properties.Resources.pasta_aberta;
            this.btnPasta.Location = new System.Drawing.Point(242, 152);
            this.btnPasta.Marcado = false;
            this.btnPasta.Name = "btnPasta";
            this.btnPasta.Nome = "btnPasta";
            this.btnPasta.Sabre.IndiceGlobalizacao = null;
            this.btnPasta.Size = new System.Drawing.Size(28, 23);
            this.btnPasta.TabIndex = 6;
            this.btnPasta.UseVisualStyleBackColor = true;
            this.btnPasta.Valor = "";
            this.btnPasta.ValorInteiro = 0;
            this.btnPasta.Click += new System.EventHandler(this.btnPasta_Click);
            // 
            // UCConfiguracaoRelatorioAviamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPasta);
            this.Controls.Add(this.txtLocalizacao);
            this.Controls.Add(this.lblLocalizacao);
            this.Controls.Add(this.ckbGeracaoManual);
            this.Controls.Add(this.ckbNotificacao);
            this.Controls.Add(this.cbxPeriodo);
            this.Controls.Add(this.lblPeriodo);
            this.Name = "UCConfiguracaoRelatorioAviamento";
            this.Size = new System.Drawing.Size(300, 195);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
