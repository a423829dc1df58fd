/*
 * Small fixed tool window that asks for one text value, showing a caller-given title and caption
 * with an Ok button. Ok only closes the form without setting a DialogResult. Resultado reads the
 * text box directly, so it returns whatever was typed, however the window was closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JalteTia.Apresentacao.Win
{
    public class PopupPrompt : FormBaseWin
    {
        private Controles.SbSimpleButton btnOk;
        private Controles.SbLabel lblLabel;
        private Controles.SbTextEdit txtValor;

        private string _titulo = "Prompt";
        private string _label = "Valor:";

        public PopupPrompt()
        {
            InitializeComponent();
            this.Text = _titulo;
            lblLabel.Text = _label;
        }

        /// <summary>
        /// this() runs first, so the label exists before the caption is replaced.
        /// </summary>
        public PopupPrompt(string titulo, string label) : this()
        {
            // The chained assignment updates both the stored default and the visible text.
            _titulo = this.Text = titulo;
            _label = lblLabel.Text = label;
        }

        public string Resultado
        {
            get { return txtValor.Text; }
        }

        private void InitializeComponent()
        {
            this.btnOk = new Controles.SbSimpleButton();
            this.lblLabel = new Controles.SbLabel();
            this.txtValor = new Controles.SbTextEdit();
            this.SuspendLayout();

            // 
            // btnOk
            // 
            this.btnOk.ID = "53706232";
            this.btnOk.Location = new System.Drawing.Point(353, 46);
            this.btnOk.Marcado = false;
            this.btnOk.Name = "btnOk";
            this.btnOk.Nome = "btnOk";
            this.btnOk.Sabre.IndiceGlobalizacao = null;
            this.btnOk.Size = new System.Drawing.Size(52, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Valor = "Ok";
            this.btnOk.ValorInteiro = 0;
            this.btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.ID = null;
            this.lblLabel.Indice = null;
            this.lblLabel.Location = new System.Drawing.Point(13, 13);
            this.lblLabel.Marcado = false;
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Nome = "lblLabel";
            this.lblLabel.Sabre.IndiceGlobalizacao = null;
            this.lblLabel.Size = new System.Drawing.Size(50, 13);
            this.lblLabel.TabIndex = 1;
            this.lblLabel.Text = "sbLabel1";
            this.lblLabel.Valor = "sbLabel1";
            this.lblLabel.ValorInteiro = 0;
            // 
            // txtValor
            // 
            this.txtValor.Conteudo = null;
            this.txtValor.ID = null;
            this.txtValor.Location = new System.Drawing.Point(70, 13);
            this.txtValor.Marcado = false;
            this.txtValor.Name = "txtValor";
            this.txtValor.Nome = "sbTextEdit1";
            this.txtValor.Size = new System.Drawing.Size(335, 20);
            this.txtValor.TabIndex = 2;
            this.txtValor.Valor = "";
            this.txtValor.ValorInteiro = 0;
            // 
            // PopupPrompt
            // 
            this.ClientSize = new System.Drawing.Size(422, 76);
            this.Controls.Add(this.txtValor);
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "PopupPrompt";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Closes without setting DialogResult, so a caller of ShowDialog cannot tell Ok apart from
        /// closing the window.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
