/*
 * Defines two visitor families over the four editor classes. One family shows an editor and the
 * other reads its criterion value. Each visitor is built around the SbCriteriosConsulta it is
 * given and keeps it in a protected field. The flow is editor.AceiteVisita(visitor), then
 * visitor.Visite(this), then a call on that SbCriteriosConsulta. The editor's runtime class picks
 * the overload without any type test. The concrete visitors add no logic of their own; every
 * overload forwards to ApresentarEditor or ObtenhaValorAplicacaoConsulta.
 */
using JalteTia.Apresentacao.ControleCriteriosConsulta.Editores;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.DominioProblema.AjudanteConsulta;

namespace JalteTia.Apresentacao.ControleCriteriosConsulta
{
    public abstract class VisitanteAbstratoEditorDados
    {
        /// <summary>
        /// Set once by the constructor and never replaced. A null here only surfaces when a Visite
        /// method dereferences it.
        /// </summary>
        protected SbCriteriosConsulta _criteriosConsulta;

        /// <summary>
        /// A new editor class needs an overload here and in each concrete visitor. Without one, its
        /// AceiteVisita call to Visite(this) has no matching overload.
        /// </summary>
        public abstract void Visite(EditorAlfanumerico editor);
        public abstract void Visite(EditorNumerico editor);
        public abstract void Visite(EditorDataHora editor);
        public abstract void Visite(EditorIntervaloDatas editor);
        
        protected VisitanteAbstratoEditorDados(SbCriteriosConsulta criteriosConsulta) {
            _criteriosConsulta = criteriosConsulta;
        }
    }

    public abstract class VisitanteAbstratoObtecaoDados
    {
        protected SbCriteriosConsulta _criteriosConsulta;

        public abstract ObjetoValorCriterio Visite(EditorAlfanumerico editor);
        public abstract ObjetoValorCriterio Visite(EditorNumerico editor);
        public abstract ObjetoValorCriterio Visite(EditorDataHora editor);
        public abstract ObjetoValorCriterio Visite(EditorIntervaloDatas editor);

        protected VisitanteAbstratoObtecaoDados(SbCriteriosConsulta criteriosConsulta){
            _criteriosConsulta = criteriosConsulta;
        }
    }

    /// <summary>
    /// Each overload passes the editor with its concrete static type. A type-specific
    /// ApresentarEditor overload is therefore picked at compile time.
    /// </summary>
    public class VisitanteConcretoEditorDados : VisitanteAbstratoEditorDados
    {
        public VisitanteConcretoEditorDados(SbCriteriosConsulta criteriosConsulta) : base(criteriosConsulta) { }

        public override void Visite(EditorAlfanumerico editor) {
            _criteriosConsulta.ApresentarEditor(editor);
        }

        public override void Visite(EditorNumerico editor) {
            _criteriosConsulta.ApresentarEditor(editor);
        }

        public override void Visite(EditorDataHora editor) {
            _criteriosConsulta.ApresentarEditor(editor);
        }

        public override void Visite(EditorIntervaloDatas editor) {
            _criteriosConsulta.ApresentarEditor(editor);
        }
    }

    /// <summary>
    /// Returns whatever SbCriteriosConsulta produces for the editor, unchanged, including null.
    /// </summary>
    public class VisitanteConcretoObtecaoDados : VisitanteAbstratoObtecaoDados
    {
        public VisitanteConcretoObtecaoDados(SbCriteriosConsulta criteriosConsulta) : base(criteriosConsulta) { }

        public override ObjetoValorCriterio Visite(EditorAlfanumerico editor) {
            return _criteriosConsulta.ObtenhaValorAplicacaoConsulta(editor);
        }

        public override ObjetoValorCriterio Visite(EditorNumerico editor) {
            return _criteriosConsulta.ObtenhaValorAplicacaoConsulta(editor);
        }

        public override ObjetoValorCriterio Visite(EditorDataHora editor) {
            return _criteriosConsulta.ObtenhaValorAplicacaoConsulta(editor);
        }

        public override ObjetoValorCriterio Visite(EditorIntervaloDatas editor) {
            return _criteriosConsulta.ObtenhaValorAplicacaoConsulta(editor);
        }
    }
}
