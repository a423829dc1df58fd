// Stand-in for MetroFramework.Controls.MetroLabel: a Windows Forms Label.
namespace MetroFramework.Controls
{
    public class MetroLabel : System.Windows.Forms.Label
    {
    }
}
