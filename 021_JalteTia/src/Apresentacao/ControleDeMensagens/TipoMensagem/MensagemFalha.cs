/*
 * Failure message kind. Its three constructors hand id, description and type to the base
 * unchanged. Visiting runs the MensagemFalha overload, which publishes it on the panel.
 */
using System;
using JalteTia.Enumeradores.Apresentacao;

namespace JalteTia.Apresentacao.ControleDeMensagens.TipoMensagem
{
    public class MensagemFalha : EnumeradorTipoMensagem
    {
        public MensagemFalha(object id, String descricao, ETipoMensagem tipo) : base(id, descricao, tipo) { }
        public MensagemFalha(object id, String descricao) : base(id, descricao) { }
        public MensagemFalha(object id) : base(id) { }

        public override void AceiteVisita(VisitanteAbstratoMensagemApresentacao visitante) {
            visitante.Visite(this);
        }
    }
}
