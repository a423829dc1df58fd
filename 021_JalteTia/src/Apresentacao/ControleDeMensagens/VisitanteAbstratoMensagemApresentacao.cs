/*
 * Declares one overload per message kind, and each kind's AceiteVisita selects its own. A new
 * message class needs a method here and in the concrete visitor.
 */
using JalteTia.Apresentacao.ControleDeMensagens.TipoMensagem;
using JalteTia.Enumeradores.Apresentacao;

namespace JalteTia.Apresentacao.ControleDeMensagens
{
    public abstract class VisitanteAbstratoMensagemApresentacao
    {
        public abstract void Visite(MensagemFalha estado);
        public abstract void Visite(MensagemInformativa estado);
        public abstract void Visite(MensagemInterrogativa estado);
        public abstract void Visite(MensagemAdvertencia estado);
    }
}
