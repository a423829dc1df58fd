/*
 * Status that sends the visitor to its EstadoObservacao overload. The edit-control visitor passes
 * false and the panel receives StatusObservacao.
 */
using System;
using JalteTia.Enumeradores.Apresentacao;

namespace JalteTia.Apresentacao.ControleDeEstados.Estados
{
    public class EstadoObservacao : EnumeradorStatusTela
    {
        public EstadoObservacao(Object id, String descricao) : base(id, descricao) { }

        public override void AceiteVisita(VisitanteAbstratoEstadosApresetacao visitante) {
            visitante.Visite(this);
        }
    }
}
