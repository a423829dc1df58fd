/*
 * Adds the alphanumeric editor kind to the criteria visitors. Both AceiteVisita overloads pass the
 * call back to the visitor's EditorAlfanumerico overload. That overload then either shows the
 * editor or returns its criterion value.
 */
using System;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.DominioProblema.AjudanteConsulta;

namespace JalteTia.Apresentacao.ControleCriteriosConsulta.Editores
{
    public class EditorAlfanumerico : ETipoEditorDados
    {
        public EditorAlfanumerico(Object id, String descricao) : base(id, descricao) { }

        public override void AceiteVisita(VisitanteAbstratoEditorDados visitante) {
            visitante.Visite(this);
        }

        public override ObjetoValorCriterio AceiteVisita(VisitanteAbstratoObtecaoDados visitante) {
            return visitante.Visite(this);
        }
    }
}
