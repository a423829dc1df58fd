namespace GalraRex.CIH_WinForms.Movimentacao
{
    partial class FormLancamentoAutomaticoLote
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLancamentoAutomaticoLote));
            this.panelAreaLancamentoloteAutomatico = new System.Windows.Forms.Panel();
            this.lbLogo = new System.Windows.Forms.Label();
            this.txtValorFinal = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.txtValorInicial = new JalteTia.Apresentacao.Win.Controles.SbTextEdit();
            this.sbLabel2 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.sbLabel1 = new JalteTia.Apresentacao.Win.Controles.SbLabel();
            this.btSalvar = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbInformacoes = new System.Windows.Forms.Label();
            this.btAjuda = new System.Windows.Forms.Label();
            this.toolTiplancamentoLotesAutomatico = new System.Windows.Forms.ToolTip(this.components);
            this.panelAreaLancamentoloteAutomatico.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAreaLancamentoloteAutomatico
            // 
            this.panelAreaLancamentoloteAutomatico.BackColor = System.Drawing.Color.Silver;
            this.panelAreaLancamentoloteAutomatico.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelAreaLancamentoloteAutomatico.Controls.Add(this.lbLogo);
            this.panelAreaLancamentoloteAutomatico.Controls.Add(this.txtValorFinal);
            this.panelAreaLancamentoloteAutomatico.Controls.Add(this.txtValorInicial);
            this.panelAreaLancamentoloteAutomatico.Controls.Add(this.sbLabel2);
            this.panelAreaLancamentoloteAutomatico.Controls.Add(this.sbLabel1);
            this.panelAreaLancamentoloteAutomatico.Controls.Add(this.btSalvar);
            this.panelAreaLancamentoloteAutomatico.Controls.Add(this.panel1);
            this.panelAreaLancamentoloteAutomatico.Location = new System.Drawing.Point(0, 1);
            this.panelAreaLancamentoloteAutomatico.Name = "panelAreaLancamentoloteAutomatico";
            this.panelAreaLancamentoloteAutomatico.Size = new System.Drawing.Size(484, 274);
            this.panelAreaLancamentoloteAutomatico.TabIndex = 0;
            // 
            // lbLogo
            // 
            this.lbLogo.Image = ((System.Drawing.Image)(resources.GetObject("lbLogo.Image")));
            this.lbLogo.Location = new System.Drawing.Point(308, 85);
            this.lbLogo.Name = "lbLogo";
            this.lbLogo.Size = new System.Drawing.Size(153, 93);
            this.lbLogo.TabIndex = 101;
            this.toolTiplancamentoLotesAutomatico.SetToolTip(this.lbLogo, "Exemplo Software");
            // 
            // txtValorFinal
            // 
            this.txtValorFinal.Conteudo = null;
            this.txtValorFinal.Enabled = false;
            this.txtValorFinal.ID = null;
            this.txtValorFinal.Location = new System.Drawing.Point(171, 158);
            this.txtValorFinal.Marcado = false;
            this.txtValorFinal.MaxLength = 100;
            this.txtValorFinal.Name = "txtValorFinal";
            this.txtValorFinal.Nome = "sbTextEdit2";
            this.txtValorFinal.Size = new System.Drawing.Size(119, 20);
            this.txtValorFinal.TabIndex = 100;
            this.txtValorFinal.Valor = "";
            this.txtValorFinal.ValorInteiro = 0;
            this.txtValorFinal.ValorObjeto = null;
            // 
            // txtValorInicial
            // 
            this.txtValorInicial.Conteudo = null;
            this.txtValorInicial.ID = null;
            this.txtValorInicial.Location = new System.Drawing.Point(171, 100);
            this.txtValorInicial.Marcado = false;
            this.txtValorInicial.MaxLength = 100;
            this.txtValorInicial.Name = "txtValorInicial";
            this.txtValorInicial.Nome = "sbTextEdit1";
            this.txtValorInicial.Size = new System.Drawing.Size(119, 20);
            this.txtValorInicial.TabIndex = 100;
            this.toolTiplancamentoLotesAutomatico.SetToolTip(this.txtValorInicial, "Informe o valor incial");
            this.txtValorInicial.Valor = "";
            this.txtValorInicial.ValorInteiro = 0;
            this.txtValorInicial.ValorObjeto = null;
            this.txtValorInicial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValorInicial_KeyPress);
            // 
            // sbLabel2
            // 
            this.sbLabel2.AutoSize = true;
            this.sbLabel2.ID = null;
            this.sbLabel2.Indice = null;
            this.sbLabel2.Limpavel = false;
            this.sbLabel2.Location = new System.Drawing.Point(60, 161);
            this.sbLabel2.Marcado = false;
            this.sbLabel2.Name = "sbLabel2";
            this.sbLabel2.Nome = "sbLabel2";
            this.sbLabel2.Sabre.IndiceGlobalizacao = null;
            this.sbLabel2.Size = new System.Drawing.Size(56, 13);
            this.sbLabel2.TabIndex = 7;
            this.sbLabel2.Text = "Valor Final";
            this.toolTiplancamentoLotesAutomatico.SetToolTip(this.sbLabel2, "Valor Final");
            this.sbLabel2.Valor = "Valor Final";
            this.sbLabel2.ValorInteiro = 0;
            this.sbLabel2.ValorObjeto = "Valor Final";
            // 
            // sbLabel1
            // 
            this.sbLabel1.AutoSize = true;
            this.sbLabel1.ID = null;
            this.sbLabel1.Indice = null;
            this.sbLabel1.Limpavel = false;
            this.sbLabel1.Location = new System.Drawing.Point(60, 103);
            this.sbLabel1.Marcado = false;
            this.sbLabel1.Name = "sbLabel1";
            this.sbLabel1.Nome = "sbLabel1";
            this.sbLabel1.Sabre.IndiceGlobalizacao = null;
            this.sbLabel1.Size = new System.Drawing.Size(61, 13);
            this.sbLabel1.TabIndex = 6;
            this.sbLabel1.Text = "Valor Inicial";
            this.toolTiplancamentoLotesAutomatico.SetToolTip(this.sbLabel1, "Valor Inicial");
            this.sbLabel1.Valor = "Valor Inicial";
            this.sbLabel1.ValorInteiro = 0;
            this.sbLabel1.ValorObjeto = "Valor Inicial";
            // 
            // btSalvar
            // 
            this.btSalvar.ID = "26685164";
            this.btSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btSalvar.Image")));
            this.btSalvar.Limpavel = false;
            this.btSalvar.Location = new System.Drawing.Point(392, 199);
            this.btSalvar.Marcado = false;
            this.btSalvar.Name = "btSalvar";
            this.btSalvar.Nome = "Salvar";
            this.btSalvar.Sabre.IndiceGlobalizacao = null;
            this.btSalvar.Size = new System.Drawing.Size(57, 57);
            this.btSalvar.TabIndex = 5;
            this.toolTiplancamentoLotesAutomatico.SetToolTip(this.btSalvar, "Salvar");
            this.btSalvar.UseVisualStyleBackColor = true;
            this.btSalvar.Valor = "";
            this.btSalvar.ValorInteiro = 0;
            this.btSalvar.ValorObjeto = "";
            this.btSalvar.Click += new System.EventHandler(this.btSalvar_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lbInformacoes);
            this.panel1.Controls.Add(this.btAjuda);
            this.panel1.Location = new System.Drawing.Point(-2, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(483, 46);
            this.panel1.TabIndex = 0;
            // 
            // lbInformacoes
            // 
            this.lbInformacoes.Location = new System.Drawing.Point(3, 0);
            this.lbInformacoes.Name = "lbInformacoes";
            this.lbInformacoes.Size = new System.Drawing.Size(446, 36);
            this.lbInformacoes.TabIndex = 1;
            this.lbInformacoes.Text = "Informe a baixo o valor inicial, para que o sistema gere autmáticamente os numeros de series";
            // 
            // btAjuda
            // 
            this.btAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btAjuda.Image")));
            this.btAjuda.Location = new System.Drawing.Point(452, 0);
            this.btAjuda.Name = "btAjuda";
            this.btAjuda.Size = new System.Drawing.Size(26, 28);
            this.btAjuda.TabIndex = 0;
            this.toolTiplancamentoLotesAutomatico.SetToolTip(this.btAjuda, "Ajuda");
            this.btAjuda.Click += new System.EventHandler(this.btAjuda_Click);
            // 
            // FormLancamentoAutomaticoLote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 269);
            this.Controls.Add(this.panelAreaLancamentoloteAutomatico);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormLancamentoAutomaticoLote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lançamento de lotes automático";
            this.panelAreaLancamentoloteAutomatico.ResumeLayout(false);
            this.panelAreaLancamentoloteAutomatico.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelAreaLancamentoloteAutomatico;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtValorFinal;
        private JalteTia.Apresentacao.Win.Controles.SbTextEdit txtValorInicial;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel2;
        private System.Windows.Forms.ToolTip toolTiplancamentoLotesAutomatico;
        private JalteTia.Apresentacao.Win.Controles.SbLabel sbLabel1;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton btSalvar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label btAjuda;
        private System.Windows.Forms.Label lbInformacoes;
        private System.Windows.Forms.Label lbLogo;
    }
}
