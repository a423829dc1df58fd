/*
 * Extends ViewCadastro with a settable txtCodigo text box and an empty constructor.
 */
using GalraRex.DominioProblema.Views;
using System.Windows.Forms;

namespace ForcaDeVendas.CIH_WinForms.Views
{
    internal class ViewCRUD : ViewCadastro
    {
        public TextBox txtCodigo { get; set; }
        
        public ViewCRUD()
        {
        }
    }
}
