/*
 * Accepts a screen but keeps nothing from it, and SalvarConfiguracao has an empty body, so calling
 * it has no effect.
 */
using GalraRex.Controle.Interfaces.CIH;
using GalraRex.Controle.Interfaces.Controladores;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Controladores
{
    public class ControladorTelaConfiguracao : IControladorTelaConfiguracao
    {
        public ControladorTelaConfiguracao(ITela tela)
        {
        }

        public void SalvarConfiguracao()
        {
        }
    }
}
