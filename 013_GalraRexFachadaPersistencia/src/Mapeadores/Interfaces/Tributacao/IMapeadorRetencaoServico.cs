/*
 * Declares a calculation step and two reads of service retention, each keyed by a sequencia.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Tributacao;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao
{
    public interface IMapeadorRetencaoServico
    {
        void CalculeRetencaoServico(int sequencia);
        /// <summary>
        /// The overloads differ only by int versus long sequencia. An int argument selects the
        /// string form, and a long argument selects the dtoTributoRetido list.
        /// </summary>
        string ObtenhaRetencaoServico(int sequencia);
        IList<dtoTributoRetido> ObtenhaRetencaoServico(long sequencia);
    }
}
