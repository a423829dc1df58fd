// Stand-in for MetroFramework.Controls.MetroGrid: a Windows Forms DataGridView.
namespace MetroFramework.Controls
{
    public class MetroGrid : System.Windows.Forms.DataGridView
    {
    }
}
