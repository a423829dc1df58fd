/*
 * Status that sends the visitor to its EstadoEdicao overload. It is the only status for which the
 * edit-control visitor passes true.
 */
using System;
using JalteTia.Enumeradores.Apresentacao;

namespace JalteTia.Apresentacao.ControleDeEstados.Estados
{
    public class EstadoEdicao : EnumeradorStatusTela
    {
        public EstadoEdicao(Object id, String descricao) : base(id, descricao) { }

        public override void AceiteVisita(VisitanteAbstratoEstadosApresetacao visitante) {
            visitante.Visite(this);
        }
    }
}
