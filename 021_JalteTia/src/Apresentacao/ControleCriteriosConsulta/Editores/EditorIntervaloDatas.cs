/*
 * Adds the date-range editor kind. Passing this editor to a visitor runs its EditorIntervaloDatas
 * overload, which either shows the editor or returns an ObjetoValorCriterio.
 */
using System;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.DominioProblema.AjudanteConsulta;

namespace JalteTia.Apresentacao.ControleCriteriosConsulta.Editores
{
    public class EditorIntervaloDatas : ETipoEditorDados
    {
        public EditorIntervaloDatas(Object id, String descricao) : base(id, descricao) { }

        public override void AceiteVisita(VisitanteAbstratoEditorDados visitante) {
            visitante.Visite(this);
        }

        public override ObjetoValorCriterio AceiteVisita(VisitanteAbstratoObtecaoDados visitante) {
            return visitante.Visite(this);
        }
    }
}
