/*
 * Builds the brand synchronization controller for a form by casting the form to ITela, which
 * throws if the form does not implement that interface.
 */
using GalraRex.Controle.Controladores.Ecommerce;
using GalraRex.Controle.Interfaces.CIH.Ecommerce;
using GalraRex.Controle.Interfaces.Controladores.Ecommerce;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Criadores.Ecommerce
{
    public class CriadorControladorSincronizadorMarcasEcommerce
    {
        public static IControladorSincronizadorMarcasEcommerce Crie(IFormularioSicrinizadorMarcasEcommerce tela)
        {
            return new ControladorSincronizadorMarcasEcommerce((ITela)tela);
        }
    }
}
