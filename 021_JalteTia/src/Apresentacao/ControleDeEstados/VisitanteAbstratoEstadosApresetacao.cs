/*
 * Declares one overload per screen status class, and each status's AceiteVisita picks its own. A
 * new status class needs a method here and in both concrete visitors.
 */
using JalteTia.Apresentacao.ControleDeEstados.Estados;

namespace JalteTia.Apresentacao.ControleDeEstados
{
    public abstract class VisitanteAbstratoEstadosApresetacao
    {
        public abstract void Visite(EstadoNeutro estado);
        public abstract void Visite(EstadoInsercao estado);
        public abstract void Visite(EstadoExclusao estado);
        public abstract void Visite(EstadoObservacao estado);
        public abstract void Visite(EstadoEdicao estado);
    }
}
