/*
 * Status that sends the visitor to its EstadoNeutro overload. Editing is disabled and the panel
 * receives StatusNeutro.
 */
using System;
using JalteTia.Enumeradores.Apresentacao;

namespace JalteTia.Apresentacao.ControleDeEstados.Estados
{
    public class EstadoNeutro : EnumeradorStatusTela
    {
        public EstadoNeutro(Object id, String descricao) : base(id, descricao) { }

        public override void AceiteVisita(VisitanteAbstratoEstadosApresetacao visitante) {
            visitante.Visite(this);
        }
    }
}
