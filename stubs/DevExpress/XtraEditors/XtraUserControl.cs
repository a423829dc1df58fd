// Stand-in for DevExpress.XtraEditors.XtraUserControl: a Windows Forms UserControl.
namespace DevExpress.XtraEditors
{
    public class XtraUserControl : System.Windows.Forms.UserControl
    {
    }
}
