/*
 * Contract for a container of Windows Forms controls that can be enabled or locked.
 */
using System.Windows.Forms;

namespace JalteTia.Apresentacao.Interfaces
{
    public interface IAgrupador
    {
        bool Bloqueavel { get; set; }
        bool Habilitado { get; set; }
        Control.ControlCollection Controls { get; }
    } 
}
