/*
 * Contract each control type implements so the search panel can tell whether a control holds a
 * filter value, read that value for the query, and save and restore the control's state. The
 * dictionary argument maps control IDs to saved state objects.
 */
using JalteTia.Apresentacao.Interfaces;

using System.Collections.Specialized;

namespace JalteTia.Apresentacao.Pesquisa.EstrategiasValores
{
    public abstract class EstrategiaValoresControles
    {
        public abstract bool ExisteValorSelecionado(ISBControle Comp, HybridDictionary dicControles);
        public abstract string ObtenhaValorParaConsulta(ISBControle Comp);
        public abstract object ObtenhaValorParaPersistirEstado(ISBControle Comp);
        public abstract void RestaureEstadoComponente(ISBControle Comp, object valor);
        public abstract bool EhParaProcurarNoControle(ISBControle Comp, HybridDictionary dicControles);
    }
}
