/*
 * Settings screen exposing a default observation text and shown with Apresentar.
 */
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH
{
    public interface ITelaConfiguracao : ITela
    {
        string ObservacaoPadrao { get; set; }

        void Apresentar();
    }
}
