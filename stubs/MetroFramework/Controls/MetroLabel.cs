// Stand-in for MetroFramework.Controls.MetroLabel: a Windows Forms Label.
namespace MetroFramework.Controls
{
    public class MetroLabel : System.Windows.Forms.Label
    {
        private MetroLabelWeight fontWeight = MetroLabelWeight.Light;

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
}
