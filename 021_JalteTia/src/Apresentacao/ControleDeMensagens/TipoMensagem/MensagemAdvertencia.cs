/*
 * Warning message kind. Each constructor passes its arguments straight to the base. AceiteVisita
 * selects the visitor's MensagemAdvertencia overload, which the concrete visitor publishes on its
 * panel.
 */
using System;
using JalteTia.Enumeradores.Apresentacao;

namespace JalteTia.Apresentacao.ControleDeMensagens.TipoMensagem
{
    public class MensagemAdvertencia : EnumeradorTipoMensagem
    {
        public MensagemAdvertencia(object id, String descricao, ETipoMensagem tipo) : base(id, descricao, tipo) { }
        public MensagemAdvertencia(object id, String descricao) : base(id, descricao) { }
        public MensagemAdvertencia(object id) : base(id) { }

        public override void AceiteVisita(VisitanteAbstratoMensagemApresentacao visitante) {
            visitante.Visite(this);
        }
    }
}
