/*
 * Creates a new ControladorCadastroCnaeServico bound to the given screen on each call, exposed
 * only through its controller interface.
 */
using GalraRex.Controle.Controladores.Logistica;
using GalraRex.Controle.Interfaces.CIH.Logistica;
using GalraRex.Controle.Interfaces.Controladores.Logistica;

namespace GalraRex.Controle.Criadores.Logistica
{
    public class CriadorControladorLogistica
    {
        public static IControladorCadastroCnaeServico CrieControladorCadastroCnaeServico(ITelaCadastroCnaeServico tela)
        {
            return new ControladorCadastroCnaeServico(tela);
        }
    }
}
