/*
 * Maps each screen status class to the matching Status method on the work panel. Calling
 * AceiteVisita on a status therefore switches the panel to that status.
 */
using JalteTia.Apresentacao.ControleDeEstados.Estados;
using JalteTia.Apresentacao.Win.Controles.Agrupadores;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.ControleDeEstados
{
    public class VisitanteConcretoMudancaEstado : VisitanteAbstratoEstadosApresetacao
    {
        private IControladoPorEstados _pnlTrabalho;

        /// <summary>
        /// Accepts the concrete SbPainelDeTrabalho but stores it as IControladoPorEstados. Only
        /// that interface's five Status methods are ever called.
        /// </summary>
        public VisitanteConcretoMudancaEstado(SbPainelDeTrabalho pnlTrabalho)
        {
            _pnlTrabalho = pnlTrabalho;
        }

        public override void Visite(EstadoNeutro estado) {
            _pnlTrabalho.StatusNeutro();
        }

        public override void Visite(EstadoInsercao estado) {
            _pnlTrabalho.StatusInsercao();
        }

        public override void Visite(EstadoExclusao estado) {
            _pnlTrabalho.StatusExclusao();
        }

        public override void Visite(EstadoObservacao estado) {
            _pnlTrabalho.StatusObservacao();
        }

        public override void Visite(EstadoEdicao estado) {
            _pnlTrabalho.StatusEdicao();
        }
    }
}
