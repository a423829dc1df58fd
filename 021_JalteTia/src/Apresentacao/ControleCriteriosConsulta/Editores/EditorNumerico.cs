/*
 * Adds the numeric editor kind. Both AceiteVisita overloads call back into the visitor's
 * EditorNumerico overload, which shows the editor or returns a criterion value.
 */
using System;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.DominioProblema.AjudanteConsulta;

namespace JalteTia.Apresentacao.ControleCriteriosConsulta.Editores
{
    public class EditorNumerico : ETipoEditorDados
    {
        public EditorNumerico(Object id, String descricao) : base(id, descricao) { }

        public override void AceiteVisita(VisitanteAbstratoEditorDados visitante) {
            visitante.Visite(this);
        }

        public override ObjetoValorCriterio AceiteVisita(VisitanteAbstratoObtecaoDados visitante) {
            return visitante.Visite(this);
        }
    }
}
