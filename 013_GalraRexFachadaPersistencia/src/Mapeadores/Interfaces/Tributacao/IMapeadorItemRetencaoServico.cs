/*
 * Declares reads and inserts of service-retention items, keyed by retention code, by sequencia, or
 * by a code with a maximum retention value.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Tributacao;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao
{
    public interface IMapeadorItemRetencaoServico
    {
        IList<IItemRetencaoServico> ObtenhaItensDaRetencao(long codigoRetencaoServico);
        /// <summary>
        /// Stores items under both a retention code and a sequencia.
        /// ObtenhaProdutosQuePossuemRetencao takes that same sequencia value.
        /// </summary>
        void InsiraItensRetencao(IList<IItemRetencaoServico> itensRetencaoServico, long codigoRetencao, long sequencia);
        IList<IItemRetencaoServico> ObtenhaProdutosQuePossuemRetencao(long sequencia);
        /// <summary>
        /// Takes the same code and double limit as ObtenhaRetencoesParaNota, but returns a string
        /// rather than a list of dtoTributoRetido.
        /// </summary>
        string ObtenhaRetencoesParaNotaInterop(long codigo, double valorMaximoRetencao);
        IList<dtoTributoRetido> ObtenhaRetencoesParaNota(long codigo, double obtenhaDouble);
    }
}
