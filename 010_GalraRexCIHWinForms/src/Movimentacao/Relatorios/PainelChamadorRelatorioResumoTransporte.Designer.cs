namespace GalraRex.CIH_WinForms.Movimentacao.Relatorios
{
    partial class PainelChamadorRelatorioResumoTransporte
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.sbCriteriosConsulta1 = new JalteTia.Apresentacao.Win.Controles.SbCriteriosConsulta();
            this.sbSimpleButton1 = new JalteTia.Apresentacao.Win.Controles.SbSimpleButton();
            this.SuspendLayout();
            // 
            // sbCriteriosConsulta1
            // 
            this.sbCriteriosConsulta1.CabecalhoConsulta = "";
            this.sbCriteriosConsulta1.Dock = System.Windows.Forms.DockStyle.Top;
            this.sbCriteriosConsulta1.Location = new System.Drawing.Point(0, 0);
            this.sbCriteriosConsulta1.Name = "sbCriteriosConsulta1";
            this.sbCriteriosConsulta1.Size = new System.Drawing.Size(932, 194);
            this.sbCriteriosConsulta1.TabIndex = 0;
            // 
            // sbSimpleButton1
            // 
            this.sbSimpleButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.sbSimpleButton1.ID = "25708916";
            this.sbSimpleButton1.Limpavel = false;
            this.sbSimpleButton1.Location = new System.Drawing.Point(768, 194);
            this.sbSimpleButton1.Marcado = false;
            this.sbSimpleButton1.Name = "sbSimpleButton1";
            this.sbSimpleButton1.Nome = "sbSimpleButton1";
            this.sbSimpleButton1.Sabre.IndiceGlobalizacao = null;
            this.sbSimpleButton1.Size = new System.Drawing.Size(164, 38);
            this.sbSimpleButton1.TabIndex = 1;
            this.sbSimpleButton1.Text = "Emitir Relatorio";
            this.sbSimpleButton1.UseVisualStyleBackColor = true;
            this.sbSimpleButton1.Valor = "Emitir Relatorio";
            this.sbSimpleButton1.ValorInteiro = 0;
            this.sbSimpleButton1.ValorObjeto = "Emitir Relatorio";
            this.sbSimpleButton1.Click += new System.EventHandler(this.sbSimpleButton1_Click);
            // 
            // PainelChamadorRelatorioResumoTransporte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 232);
            this.Controls.Add(this.sbSimpleButton1);
            this.Controls.Add(this.sbCriteriosConsulta1);
            this.Name = "PainelChamadorRelatorioResumoTransporte";
            this.Text = "PainelChamadorRelatorioResumoTransporte";
            this.ResumeLayout(false);

        }

        #endregion

        private JalteTia.Apresentacao.Win.Controles.SbCriteriosConsulta sbCriteriosConsulta1;
        private JalteTia.Apresentacao.Win.Controles.SbSimpleButton sbSimpleButton1;
    }
}
