/*
 * Returns a new ControladorTelaConfiguracao bound to the given screen, exposed only as
 * IControladorTelaConfiguracao.
 */
using GalraRex.Controle.Controladores;
using GalraRex.Controle.Interfaces.Controladores;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Criadores
{
    public class CriadorControladorTelaConfiguracao
    {
        public static IControladorTelaConfiguracao Crie(ITela tela)
        {
            return new ControladorTelaConfiguracao(tela);
        }
    }
}
