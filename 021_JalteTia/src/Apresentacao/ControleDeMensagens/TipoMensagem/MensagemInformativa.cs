/*
 * Informative message kind. Its constructors delegate entirely to the base. AceiteVisita routes it
 * to the visitor's MensagemInformativa overload for publishing on the message panel.
 */
using System;
using JalteTia.Enumeradores.Apresentacao;

namespace JalteTia.Apresentacao.ControleDeMensagens.TipoMensagem
{
    public class MensagemInformativa : EnumeradorTipoMensagem
    {
        public MensagemInformativa(object id, String descricao, ETipoMensagem tipo) : base(id, descricao, tipo) { }
        public MensagemInformativa(object id, String descricao) : base(id, descricao) { }
        public MensagemInformativa(object id) : base(id) { }

        public override void AceiteVisita(VisitanteAbstratoMensagemApresentacao visitante) {
            visitante.Visite(this);
        }
    }
}
