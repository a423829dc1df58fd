/*
 * Holds the controls of a record query screen: field and criterion combo boxes, a condition text
 * box and a results grid.
 */
using MetroFramework.Controls;
using System.Windows.Forms;

namespace GalraRex.DominioProblema.Views
{
    public class ViewConsultaCadastros
    {
        public MetroComboBox cboCampo { get; set; }

        public MetroComboBox cboCriterio { get; set; }

        public TextBox txtCondicao { get; set; }

        public MetroGrid gridCadastros { get; set; }
    }
}
