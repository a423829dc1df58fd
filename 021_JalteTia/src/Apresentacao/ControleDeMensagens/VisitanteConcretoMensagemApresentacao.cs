/*
 * Publishes any of the four message kinds on the IPainelMensagem given at construction. Each
 * overload makes the same PubliqueMensagem call with the message object it received. Kinds are
 * therefore told apart only by their class, not here.
 */
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.ControleDeMensagens.TipoMensagem;
using JalteTia.Enumeradores.Apresentacao;

namespace JalteTia.Apresentacao.ControleDeMensagens
{
    public class VisitanteConcretoMensagemApresentacao : VisitanteAbstratoMensagemApresentacao
    {
        /// <summary>
        /// Fixed at construction and dereferenced by every overload, so a null panel fails on the
        /// first visited message.
        /// </summary>
        private IPainelMensagem _painel;
        
        public VisitanteConcretoMensagemApresentacao(IPainelMensagem painel)
        {
            _painel = painel;
        }

        public override void Visite(MensagemFalha tipomsg) {
            _painel.PubliqueMensagem(tipomsg);
        }

        public override void Visite(MensagemInformativa tipomsg) {
            _painel.PubliqueMensagem(tipomsg);
        }

        public override void Visite(MensagemInterrogativa tipomsg) {
            _painel.PubliqueMensagem(tipomsg);
        }

        public override void Visite(MensagemAdvertencia tipomsg) {
            _painel.PubliqueMensagem(tipomsg);
        }
    }
}
