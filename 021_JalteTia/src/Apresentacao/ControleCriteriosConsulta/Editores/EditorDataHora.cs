/*
 * Adds the date-time editor kind. It sends each visitor call back to the visitor's EditorDataHora
 * overload, which shows this editor or returns its criterion value.
 */
using System;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.DominioProblema.AjudanteConsulta;

namespace JalteTia.Apresentacao.ControleCriteriosConsulta.Editores
{
    public class EditorDataHora : ETipoEditorDados
    {
        public EditorDataHora(Object id, String descricao) : base(id, descricao) { }

        public override void AceiteVisita(VisitanteAbstratoEditorDados visitante) {
            visitante.Visite(this);
        }

        public override ObjetoValorCriterio AceiteVisita(VisitanteAbstratoObtecaoDados visitante) {
            return visitante.Visite(this);
        }
    }
}
