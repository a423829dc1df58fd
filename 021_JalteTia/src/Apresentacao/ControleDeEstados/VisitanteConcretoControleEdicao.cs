/*
 * Turns a screen status into the enable flag for the operations panel's AlterarCondicaoEdicao.
 * Only EstadoEdicao passes true; the other four statuses, EstadoInsercao among them, pass false.
 */
using JalteTia.Apresentacao.ControleDeEstados.Estados;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.ControleDeEstados
{
    public class VisitanteConcretoControleEdicao : VisitanteAbstratoEstadosApresetacao
    {
        /// <summary>
        /// Every Visite dereferences this, so it must not be null when a status is visited.
        /// </summary>
        private IOperacoesTela _pnlOperacoes;

        public VisitanteConcretoControleEdicao(IOperacoesTela pnlOperacoes)
        {
            _pnlOperacoes = pnlOperacoes;
        }

        public override void Visite(EstadoNeutro estado) {
            _pnlOperacoes.AlterarCondicaoEdicao(false);
        }

        public override void Visite(EstadoInsercao estado) {
            _pnlOperacoes.AlterarCondicaoEdicao(false);
        }

        public override void Visite(EstadoExclusao estado) {
            _pnlOperacoes.AlterarCondicaoEdicao(false);
        }

        public override void Visite(EstadoObservacao estado) {
            _pnlOperacoes.AlterarCondicaoEdicao(false);
        }

        public override void Visite(EstadoEdicao estado) {
            _pnlOperacoes.AlterarCondicaoEdicao(true);
        }
    }
}
