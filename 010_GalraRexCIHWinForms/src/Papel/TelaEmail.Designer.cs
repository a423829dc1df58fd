namespace GalraRex.CIH_WinForms.Papel
{
    partial class TelaEmail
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
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelaEmail));
                this.ucCadastroEmailCliente1 = new GalraRex.CIH_WinForms.Papel.ucCadastroEmail();
                this.PnlTrabalho.SuspendLayout();
                this.SuspendLayout();
                // 
                // PnlTrabalho
                // 
                this.PnlTrabalho.Controls.Add(this.ucCadastroEmailCliente1);
                this.PnlTrabalho.Size = new System.Drawing.Size(768, 481);
                // 
                // PnlTrabalho._toolStripBase
                // 
                this.PnlTrabalho.ToolStripBase.AutoSize = false;
                this.PnlTrabalho.ToolStripBase.DefaultDropDownDirection = System.Windows.Forms.ToolStripDropDownDirection.BelowRight;
                this.PnlTrabalho.ToolStripBase.Dock = System.Windows.Forms.DockStyle.Bottom;
                this.PnlTrabalho.ToolStripBase.Location = new System.Drawing.Point(0, 426);
                this.PnlTrabalho.ToolStripBase.Name = "_toolStripBase";
                this.PnlTrabalho.ToolStripBase.Padding = new System.Windows.Forms.Padding(0);
                this.PnlTrabalho.ToolStripBase.Size = new System.Drawing.Size(768, 55);
                this.PnlTrabalho.ToolStripBase.TabIndex = 0;
                this.PnlTrabalho.ToolStripBase.Text = "toolStrip1";
                this.PnlTrabalho.Workspace = this.ucCadastroEmailCliente1;
                // 
                // ucCadastroEmailCliente1
                // 
                this.ucCadastroEmailCliente1.Bloqueavel = false;
                this.ucCadastroEmailCliente1.Controlador = null;
                this.ucCadastroEmailCliente1.DescricaoEmail = "";
                this.ucCadastroEmailCliente1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.ucCadastroEmailCliente1.Email = "";
                this.ucCadastroEmailCliente1.Habilitado = true;
                this.ucCadastroEmailCliente1.Location = new System.Drawing.Point(0, 0);
                this.ucCadastroEmailCliente1.Name = "ucCadastroEmailCliente1";
                this.ucCadastroEmailCliente1.PainelBase = this.PnlTrabalho;
                this.ucCadastroEmailCliente1.RecebeDocumentos = false;
                this.ucCadastroEmailCliente1.Size = new System.Drawing.Size(768, 426);
                this.ucCadastroEmailCliente1.TabIndex = 1;
                this.ucCadastroEmailCliente1.TipoEmailSelecionado = null;
                // 
                // TelaEmail
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(768, 481);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MaximizeBox = false;
                this.Name = "TelaEmail";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "Emails do cliente";
                this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TelaEmail_KeyDown);
                this.PnlTrabalho.ResumeLayout(false);
                this.ResumeLayout(false);

        }

        #endregion

        private ucCadastroEmail ucCadastroEmailCliente1;
    }
}
