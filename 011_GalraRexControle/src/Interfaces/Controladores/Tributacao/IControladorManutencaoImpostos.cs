/*
 * Declares a parameterless maintenance command and a Splash method that receives an ITelaSplash
 * screen from the caller; neither returns a result.
 */
using GalraRex.Controle.Interfaces.CIH.ManutencaoImpostos;

namespace GalraRex.Controle.Interfaces.Controladores.Tributacao
{
    public interface IControladorManutencaoImpostos
    {
        void ExecutaManutecao();

        void Splash(ITelaSplash splash);
    }
}
