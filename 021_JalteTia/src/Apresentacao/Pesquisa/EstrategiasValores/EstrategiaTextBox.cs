/*
 * Value strategy for text boxes in the search panel. The text, trimmed and stripped of single
 * quotes, serves as both the query value and the saved state.
 */
using System;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Controles;

using System.Collections.Specialized;

namespace JalteTia.Apresentacao.Pesquisa.EstrategiasValores
{
    public class EstrategiaTextBox : EstrategiaValoresControles
    {
        /// <summary>
        /// A null or disabled control never counts. Otherwise non-empty text wins, and failing
        /// that, a saved entry for this control's ID with non-empty display text also counts.
        /// </summary>
        public override bool ExisteValorSelecionado(ISBControle Comp, HybridDictionary dicControles)
        {
            if (Comp == null || !Comp.Habilitado)
                return false;
            if (!String.IsNullOrEmpty(Comp.Valor))
                return true;
            if(dicControles == null)
                return false;

            String chave = Comp.ID;
            if (dicControles.Contains(chave))
            {
                return !String.IsNullOrEmpty((dicControles[chave] as ObjetoEstadoDoComponente).ValorExibicao);
            }
            return false;
        }

        public override string ObtenhaValorParaConsulta(ISBControle Comp)
        {
            // Example: the text "  it's ok " becomes "its ok". A null Valor throws on Trim.
            return Comp.Valor.Trim().Replace("'", "");
        }
        
        public override object ObtenhaValorParaPersistirEstado(ISBControle Comp)
        {
            return Comp.Valor.Trim().Replace("'", "");
        }
        
        public override void RestaureEstadoComponente(ISBControle Comp, object valor)
        {
            Comp.Valor = valor.ToString();
        }
        
        /// <summary>
        /// Same rule as the date editor: a dictionary entry for the ID excludes the control, and
        /// with no dictionary it depends on whether the text is non-empty.
        /// </summary>
        public override bool EhParaProcurarNoControle(ISBControle Comp, HybridDictionary dicControles)
        {
            if (dicControles != null)
            {
                return !dicControles.Contains(Comp.ID);
            }
            return !String.IsNullOrEmpty(Comp.Valor);
        }
    }
}
