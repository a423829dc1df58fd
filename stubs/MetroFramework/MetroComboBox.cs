// Stand-in for MetroFramework.Controls.MetroComboBox: a Windows Forms ComboBox.
namespace MetroFramework.Controls
{
    public class MetroComboBox : System.Windows.Forms.ComboBox
    {
        public bool UseSelectable { get; set; }
    }
}
