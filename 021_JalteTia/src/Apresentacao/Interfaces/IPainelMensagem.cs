/*
 * Publishes messages to a panel through one overload for each of the four message classes, so the
 * argument's compile-time type picks the overload.
 */
using JalteTia.Apresentacao.ControleDeMensagens.TipoMensagem;

namespace JalteTia.Apresentacao.Interfaces
{
    public interface IPainelMensagem
    {
        void PubliqueMensagem(MensagemAdvertencia mensagem);
        void PubliqueMensagem(MensagemFalha mensagem);
        void PubliqueMensagem(MensagemInformativa mensagem);
        void PubliqueMensagem(MensagemInterrogativa mensagem);
    }
}
