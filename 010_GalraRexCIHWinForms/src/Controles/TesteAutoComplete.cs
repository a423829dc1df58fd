/*
 * Shows one AutoComplete wired to the service fields and the product/service table. The
 * constructor runs after InitializeComponent, so its minimum of 1 character and limit of 10 items
 * replace the designer's minimum of 0. Numeric text is searched like any other text because the
 * designer turns identifier lookup off.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Controles
{
    public class TesteAutoComplete : Form
    {
        private AutoComplete autoComplete1;
        private System.ComponentModel.IContainer components = null;

        public TesteAutoComplete()
        {
            InitializeComponent();
            autoComplete1.CamposAutoComplete =
                GalraRex.PrototipoCriador.Uteis.Utilitários.CampoAutoCompleteUtil.GetCamposAutoCompleteServico();
            autoComplete1.NomeTabelaBanco =
                GalraRex.PrototipoCriador.Uteis.Utilitários.CampoAutoCompleteUtil.GetTabelaProdutoServico();

            autoComplete1.MinimoCaracteresAutoComplete = 1;
            autoComplete1.MaximoItensAutoComplete = 10;
         
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.autoComplete1 = new AutoComplete();
            this.SuspendLayout();
            // 
            // autoComplete1
            // 
            this.autoComplete1.AutoSize = true;
            this.autoComplete1.BuscarPorCampoIdentificadorQuandoValorNumerico = false;
            this.autoComplete1.CodigoItemSelecionado = null;
            this.autoComplete1.Location = new Point(194, 53);
            this.autoComplete1.MinimoCaracteresAutoComplete = 0;
            this.autoComplete1.Name = "autoComplete1";
            this.autoComplete1.Size = new Size(394, 26);
            this.autoComplete1.TabIndex = 0;
            this.autoComplete1.TextoAutoComplete = "";
            // 
            // TesteAutoComplete
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(749, 385);
            this.Controls.Add(this.autoComplete1);
            this.Name = "TesteAutoComplete";
            this.Text = "TesteAutoComplete";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
