/*
 * Value strategy for combo boxes in the search panel. The selected item's text is the query value,
 * and the selected index is the saved state.
 */
using System;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Controles;

using System.Collections.Specialized;

namespace JalteTia.Apresentacao.Pesquisa.EstrategiasValores
{
    public class EstrategiaComboBox : EstrategiaValoresControles
    {
        /// <summary>
        /// Does not use the saved-state dictionary: only an enabled combo with a non-empty value
        /// counts as selected.
        /// </summary>
        public override bool ExisteValorSelecionado(ISBControle Comp, HybridDictionary dicControles)
        {
            if (!Comp.Habilitado)
                return false;
            return !String.IsNullOrEmpty(Comp.Valor);
        }

        public override string ObtenhaValorParaConsulta(ISBControle Comp)
        {
            return (Comp as SbComboBox).SelectedItem.ToString();
        }

        public override object ObtenhaValorParaPersistirEstado(ISBControle Comp)
        {
            // Saves the position, not the text. If the item list changes between save and restore,
            // a different item gets selected.
            return (Comp as SbComboBox).SelectedIndex;
        }

        public override void RestaureEstadoComponente(ISBControle Comp, object valor)
        {
            (Comp as SbComboBox).SelectedIndex = Convert.ToInt32(valor);
        }


        public override bool EhParaProcurarNoControle(ISBControle Comp, HybridDictionary dicControles)
        {
            return !String.IsNullOrEmpty(Comp.Valor);
        }
    }
}
