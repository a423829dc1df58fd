/*
 * Declares lookups of IPropriedadeTributacao by billing-form code, optionally narrowed by uf and
 * cadastro code.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao
{
    public interface IMapeadorPropriedadeTributacao
    {
        IList<IPropriedadeTributacao> ObtenhaPropriedadesTributacaoDaFormaFaturamento(long codFormaFaturamento);
        IList<IPropriedadeTributacao> ObtenhaPropriedadesTributacaoDaFormaFaturamento(long codFormaFaturamento, string uf);
        /// <summary>
        /// A single-property lookup needs all three keys: the billing-form code, the
        /// cadastro-tributacao code and the uf.
        /// </summary>
        IPropriedadeTributacao ObtenhaPropriedadeTributacao(long codFormaFaturamento, long codCadastroTributacao, string uf);
    }
}
