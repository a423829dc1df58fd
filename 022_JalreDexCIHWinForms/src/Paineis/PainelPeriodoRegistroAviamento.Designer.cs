using JalteTia.Apresentacao.Win.Controles.Agrupadores;

namespace JalreDex.CIH_WinForms.Paineis
{
    partial class PainelPeriodoRegistroAviamento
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
            this.ucPeriodoRegistroAviamento1 = new UCPeriodoRegistroAviamento();
            this.sbPainelDeTrabalho1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sbPainelDeTrabalho1
            // 
            this.sbPainelDeTrabalho1.Bloqueavel = true;
            this.sbPainelDeTrabalho1.Controls.Add(this.ucPeriodoRegistroAviamento1);
            this.sbPainelDeTrabalho1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbPainelDeTrabalho1.ID = "34680968";
            this.sbPainelDeTrabalho1.Location = new System.Drawing.Point(0, 0);
            this.sbPainelDeTrabalho1.Marcado = false;
            this.sbPainelDeTrabalho1.Name = "sbPainelDeTrabalho1";
            this.sbPainelDeTrabalho1.Nome = "sbPainelDeTrabalho1";
            this.sbPainelDeTrabalho1.Size = new System.Drawing.Size(401, 348);
            this.sbPainelDeTrabalho1.TabIndex = 0;
            this.sbPainelDeTrabalho1.ToolStripBase.DefaultDropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
            this.sbPainelDeTrabalho1.ToolStripBase.Location = new System.Drawing.Point(0, 0);
            this.sbPainelDeTrabalho1.ToolStripBase.Name = "_toolStripBase";
            this.sbPainelDeTrabalho1.ToolStripBase.Size = new System.Drawing.Size(401, 55);
            this.sbPainelDeTrabalho1.ToolStripBase.TabIndex = 0;
            this.sbPainelDeTrabalho1.ToolStripBase.Text = "toolStrip1";
            this.sbPainelDeTrabalho1.Valor = "";
            this.sbPainelDeTrabalho1.ValorInteiro = 0;
            // 
            // ucPeriodoRegistroAviamento1
            // 
            this.ucPeriodoRegistroAviamento1.Bloqueavel = false;
            this.ucPeriodoRegistroAviamento1.Controlador = null;
            this.ucPeriodoRegistroAviamento1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPeriodoRegistroAviamento1.Habilitado = true;
            this.ucPeriodoRegistroAviamento1.Location = new System.Drawing.Point(0, 55);
            this.ucPeriodoRegistroAviamento1.Name = "ucPeriodoRegistroAviamento1";
            this.ucPeriodoRegistroAviamento1.ObtenhaGrade = null;
            this.ucPeriodoRegistroAviamento1.PainelBase = null;
            this.ucPeriodoRegistroAviamento1.Size = new System.Drawing.Size(401, 293);
            this.ucPeriodoRegistroAviamento1.TabIndex = 1;
            // 
            // PainelPeriodoRegistroAviamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sbPainelDeTrabalho1);
            this.Name = "PainelPeriodoRegistroAviamento";
            this.Size = new System.Drawing.Size(401, 348);
            this.sbPainelDeTrabalho1.ResumeLayout(false);
            this.sbPainelDeTrabalho1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SbPainelDeTrabalho sbPainelDeTrabalho1;
        private UCPeriodoRegistroAviamento ucPeriodoRegistroAviamento1;
    }
}
