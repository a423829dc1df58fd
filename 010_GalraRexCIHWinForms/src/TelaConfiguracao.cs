using System.IO;
using System.Windows.Forms;
using GalraRex.Controle.Interfaces.CIH;
using JalteTia.Apresentacao.Win;
using JalteTia.Utilitarios;

namespace GalraRex.CIH_WinForms
{
    /// <summary>
    /// Order settings: the default note of new orders, kept in the file the order controller
    /// reads it from (Resources\ObservacaoPadrao.txt beside the program, under the settings
    /// folder). OK saves it.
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
            string arquivo = Path.Combine(UtilitarioSistema.PastaConfiguracao, Application.StartupPath + @"\Resources\ObservacaoPadrao.txt")
                .Replace('\\', Path.DirectorySeparatorChar);
            ObservacaoPadrao = File.Exists(arquivo) ? File.ReadAllText(arquivo) : "";
            if (ShowDialog() != DialogResult.OK) return;
            Directory.CreateDirectory(Path.GetDirectoryName(arquivo));
            File.WriteAllText(arquivo, ObservacaoPadrao);
        }
    }
}
