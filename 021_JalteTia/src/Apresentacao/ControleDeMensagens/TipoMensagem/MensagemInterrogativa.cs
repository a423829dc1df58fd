/*
 * Interrogative message kind. Each constructor forwards to the base with the same arguments.
 * AceiteVisita reaches the visitor's MensagemInterrogativa overload, which publishes this message
 * on its panel.
 */
using System;
using JalteTia.Enumeradores.Apresentacao;

namespace JalteTia.Apresentacao.ControleDeMensagens.TipoMensagem
{
    public class MensagemInterrogativa : EnumeradorTipoMensagem
    {
        public MensagemInterrogativa(object id, String descricao, ETipoMensagem tipo) : base(id, descricao, tipo) { }
        public MensagemInterrogativa(object id, String descricao) : base(id, descricao) { }
        public MensagemInterrogativa(object id) : base(id) { }

        public override void AceiteVisita(VisitanteAbstratoMensagemApresentacao visitante) {
            visitante.Visite(this);
        }
    }
}
