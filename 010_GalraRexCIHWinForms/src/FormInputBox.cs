/*
 * Prompts for one text value, with the caption and label set by the constructor. Enter in the text
 * box moves focus to OK, and Enter there or a click stores the text in Valor ("" when the box is
 * blank).
 */
using System;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms
{
    public partial class FormInputBox : MetroFramework.Forms.MetroForm
    {
        public string Valor;

        public FormInputBox(string caption, string label)
        {
            InitializeComponent();

            this.Text = caption;
            this.lblDescricaoValor.Text = label;
        }

        private void bOK_Click(object sender, System.EventArgs e)
        {
            AtribuiValor();
        }

        private void AtribuiValor()
        {
            if (!string.IsNullOrEmpty(this.txtValor.Text))
            {
                this.Valor = this.txtValor.Text;
            }
            else
            {
                this.Valor = "";
            }

            // Hide instead of Close keeps the form undisposed, so the caller can still read Valor.
            this.Hide();
        }

        private void txtValor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                this.bOK.Focus();
        }

        private void bOK_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                AtribuiValor();
        }

    }
}
