/*
 * Declares a progress bar controller with a read-write IObjetoRemoto source.
 */
using JalteTia.Distribuicao.Interfaces;

namespace GalraRex.Controle.Interfaces.Controladores
{
    public interface IControladorProgressBar
    {
        IObjetoRemoto FonteDados { set; get; }

        void ProgressBar();
    }
}
