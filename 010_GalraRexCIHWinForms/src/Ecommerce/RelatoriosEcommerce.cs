/*
 * Plain form whose whole layout comes from InitializeComponent.
 */
using System.Windows.Forms;

namespace GalraRex.CIH_WinForms.Ecommerce
{
    public partial class RelatoriosEcommerce : Form
    {
        public RelatoriosEcommerce()
        {
            InitializeComponent();
        }
    }
}
