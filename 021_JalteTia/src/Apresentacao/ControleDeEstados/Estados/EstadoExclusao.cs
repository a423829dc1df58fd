/*
 * Status that sends the visitor to its EstadoExclusao overload. Editing is disabled and the panel
 * receives StatusExclusao.
 */
using System;
using JalteTia.Enumeradores.Apresentacao;

namespace JalteTia.Apresentacao.ControleDeEstados.Estados
{
    public class EstadoExclusao : EnumeradorStatusTela
    {
        public EstadoExclusao(Object id, String descricao) : base(id, descricao) { }

        public override void AceiteVisita(VisitanteAbstratoEstadosApresetacao visitante) {
            visitante.Visite(this);
        }
    }
}
