// Stand-in for MetroFramework.Controls.MetroCheckBox: a Windows Forms CheckBox.
namespace MetroFramework.Controls
{
    public class MetroCheckBox : System.Windows.Forms.CheckBox
    {
        /// <summary>Whether the box takes focus; a Windows Forms check box always can.</summary>
        public bool UseSelectable { get; set; }
    }
}
