// Stand-in for MetroFramework.Controls.MetroLabel: a Windows Forms Label.
namespace MetroFramework.Controls
{
    public class MetroLabel : System.Windows.Forms.Label
    {
        private MetroLabelWeight fontWeight = MetroLabelWeight.Light;
        private MetroLabelSize fontSize = MetroLabelSize.Medium;

        /// <summary>Small, Medium and Tall show the text at 9, 11 and 14 points.</summary>
        public MetroLabelSize FontSize
        {
            get { return fontSize; }
            set
            {
                fontSize = value;
                Font = new System.Drawing.Font(Font.FontFamily, value == MetroLabelSize.Small ? 9F : value == MetroLabelSize.Tall ? 14F : 11F, Font.Style);
            }
        }

        /// <summary>The colours set on the label are always the ones shown.</summary>
        public bool UseCustomBackColor { get; set; }

        public bool UseCustomForeColor { get; set; }

        /// <summary>Bold shows the text in a bold font; the other weights in the regular one.</summary>
        public MetroLabelWeight FontWeight
        {
            get { return fontWeight; }
            set
            {
                fontWeight = value;
                Font = new System.Drawing.Font(Font, value == MetroLabelWeight.Bold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
            }
        }
    }
}

namespace MetroFramework
{
    public enum MetroLabelWeight { Light, Regular, Bold }

    public enum MetroLabelSize { Small, Medium, Tall }
}
