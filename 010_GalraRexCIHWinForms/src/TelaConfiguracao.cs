/*
 * Modal dialog that edits the default order note as multiline text. The caller sets
 * ObservacaoPadrao and calls Apresentar. Only an OK close builds a ControladorTelaConfiguracao
 * over this form, through ITelaConfiguracao, and calls SalvarConfiguracao. Any other close saves
 * nothing, although the text box keeps what was typed.
 */
using System.Windows.Forms;
using GalraRex.Controle.Interfaces.CIH;
using JalteTia.Apresentacao.Win;
using GalraRex.Controle.Controladores;

namespace GalraRex.CIH_WinForms
{
    /// <summary>
    /// Order settings: the default note of new orders; OK hands it to ControladorTelaConfiguracao.
    /// </summary>
    public class TelaConfiguracao : FormBaseWin, ITelaConfiguracao
    {
        private readonly TextBox txtObservacaoPadrao = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
        private readonly Button btnOk = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };

        public TelaConfiguracao()
        {
            Text = "Configurações - observação padrão do pedido";
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(txtObservacaoPadrao);
            Controls.Add(btnOk);
        }

        public string ObservacaoPadrao
        {
            get { return txtObservacaoPadrao.Text; }
            set { txtObservacaoPadrao.Text = value; }
        }

        public void Apresentar()
        {
            // The controller is created after the dialog closes, so it sees the field exactly as
            // it stood when OK was pressed.
            if (ShowDialog() == DialogResult.OK)
                new ControladorTelaConfiguracao(this).SalvarConfiguracao();
        }
    }
}
