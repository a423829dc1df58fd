// Stand-in for MetroFramework.Forms.MetroForm: a Windows Forms Form that draws its title inside
// the client area, as the flat Metro forms do (their controls start below it).
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public enum MetroFormBorderStyle { None, FixedSingle }

    public enum MetroFormShadowType { None, Flat, DropShadow, SystemShadow, AeroShadow }

    public class MetroForm : Form
    {
        public MetroFormBorderStyle BorderStyle { get; set; }

        public MetroFormShadowType ShadowType { get; set; }

        public bool Resizable
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }

        /// <summary>Whether the user may drag the form; the system title bar always can.</summary>
        public bool Movable { get; set; } = true;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var fonte = new Font(Font.FontFamily, 18F))
                TextRenderer.DrawText(e.Graphics, Text, fonte, new Point(20, 20), ForeColor);
        }
    }
}
