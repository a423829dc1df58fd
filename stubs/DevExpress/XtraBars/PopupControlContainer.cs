// Stand-in for DevExpress.XtraBars.PopupControlContainer: a panel that holds other controls and
// is shown over the form, painted with its Appearance (a BackColor to BackColor2 gradient) and
// bordered by BorderStyle.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Unlike DevExpress's container, which stays hidden until shown as a popup, this stub is a
    /// plain Panel that is visible wherever it is placed on the form.
    /// </summary>
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle = BorderStyles.Default;

        public PopupControlContainer() { }

        public PopupControlContainer(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!Appearance.Options.UseBackColor || ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            Color fim = Appearance.BackColor2.IsEmpty ? Appearance.BackColor : Appearance.BackColor2;
            using (var pincel = new LinearGradientBrush(ClientRectangle, Appearance.BackColor, fim, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(pincel, ClientRectangle);
            if (Appearance.Options.UseBorderColor)
                using (var caneta = new Pen(Appearance.BorderColor))
                    e.Graphics.DrawRectangle(caneta, 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
        }
    }
}
