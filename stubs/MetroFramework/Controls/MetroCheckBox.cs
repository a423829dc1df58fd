// Stand-in for MetroFramework.Controls.MetroCheckBox: a Windows Forms CheckBox.
namespace MetroFramework
{
    public enum MetroCheckBoxSize { Small, Medium, Tall }
}

namespace MetroFramework.Controls
{
    public class MetroCheckBox : System.Windows.Forms.CheckBox
    {
        /// <summary>Whether the box takes focus; a Windows Forms check box always can.</summary>
        public bool UseSelectable { get; set; }

        /// <summary>Text size of the box: 8, 10 or 12 points.</summary>
        public MetroCheckBoxSize FontSize
        {
            get { return Font.Size >= 12F ? MetroCheckBoxSize.Tall : Font.Size >= 10F ? MetroCheckBoxSize.Medium : MetroCheckBoxSize.Small; }
            set { Font = new System.Drawing.Font(Font.FontFamily, value == MetroCheckBoxSize.Tall ? 12F : value == MetroCheckBoxSize.Medium ? 10F : 8F); }
        }
    }
}
