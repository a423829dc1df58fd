using JalteTia.Apresentacao.Win.Controles.Agrupadores;

namespace JalreDex.CIH_WinForms.Paineis
{
    partial class PainelConfiguradorRelatorioAviamento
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.sbPainelDeTrabalho1 = new SbPainelDeTrabalho();
            this.ucConfiguracaoRelatorioAviamento1 = new UCConfiguracaoRelatorioAviamento();
            this.sbPainelDeTrabalho1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sbPainelDeTrabalho1
            // 
            this.sbPainelDeTrabalho1.Bloqueavel = true;
            this.sbPainelDeTrabalho1.Controls.Add(this.ucConfiguracaoRelatorioAviamento1);
            this.sbPainelDeTrabalho1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbPainelDeTrabalho1.ID = "54762834";
            this.sbPainelDeTrabalho1.Location = new System.Drawing.Point(0, 0);
            this.sbPainelDeTrabalho1.Marcado = false;
            this.sbPainelDeTrabalho1.Name = "sbPainelDeTrabalho1";
            this.sbPainelDeTrabalho1.Nome = "sbPainelDeTrabalho1";
            this.sbPainelDeTrabalho1.Size = new System.Drawing.Size(415, 336);
            this.sbPainelDeTrabalho1.TabIndex = 0;
            this.sbPainelDeTrabalho1.ToolStripBase.DefaultDropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
            this.sbPainelDeTrabalho1.ToolStripBase.Location = new System.Drawing.Point(0, 0);
            this.sbPainelDeTrabalho1.ToolStripBase.Name = "_toolStripBase";
            this.sbPainelDeTrabalho1.ToolStripBase.Size = new System.Drawing.Size(415, 55);
            this.sbPainelDeTrabalho1.ToolStripBase.TabIndex = 0;
            this.sbPainelDeTrabalho1.ToolStripBase.Text = "toolStrip1";
            this.sbPainelDeTrabalho1.Valor = "";
            this.sbPainelDeTrabalho1.ValorInteiro = 0;
            // 
            // ucConfiguracaoRelatorioAviamento1
            // 
            this.ucConfiguracaoRelatorioAviamento1.Bloqueavel = false;
            this.ucConfiguracaoRelatorioAviamento1.Controlador = null;
            this.ucConfiguracaoRelatorioAviamento1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucConfiguracaoRelatorioAviamento1.Habilitado = true;
            this.ucConfiguracaoRelatorioAviamento1.Location = new System.Drawing.Point(0, 55);
            this.ucConfiguracaoRelatorioAviamento1.Name = "ucConfiguracaoRelatorioAviamento1";
            this.ucConfiguracaoRelatorioAviamento1.PainelBase = null;
            this.ucConfiguracaoRelatorioAviamento1.Size = new System.Drawing.Size(415, 281);
            this.ucConfiguracaoRelatorioAviamento1.TabIndex = 1;
            // 
            // PainelConfiguradorRelatorioAviamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sbPainelDeTrabalho1);
            this.Name = "PainelConfiguradorRelatorioAviamento";
            this.Size = new System.Drawing.Size(415, 336);
            this.sbPainelDeTrabalho1.ResumeLayout(false);
            this.sbPainelDeTrabalho1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SbPainelDeTrabalho sbPainelDeTrabalho1;
        private UCConfiguracaoRelatorioAviamento ucConfiguracaoRelatorioAviamento1;
    }
}
