/*
 * Status that sends the visitor to its EstadoInsercao overload. The edit-control visitor passes
 * false and the panel receives StatusInsercao.
 */
using System;
using JalteTia.Enumeradores.Apresentacao;

namespace JalteTia.Apresentacao.ControleDeEstados.Estados
{
    public class EstadoInsercao : EnumeradorStatusTela
    {
        public EstadoInsercao(Object id, String descricao) : base(id, descricao) { }

        public override void AceiteVisita(VisitanteAbstratoEstadosApresetacao visitante) {
            visitante.Visite(this);
        }
    }
}
