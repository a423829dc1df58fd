/*
 * Value strategy for date editors in the search panel. Both the query value and the saved state
 * are the date formatted with the culture's date-time format.
 */
using System;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Controles;

using System.Collections.Specialized;
using static JalteTia.Globalizacao.Cultura;

namespace JalteTia.Apresentacao.Pesquisa.EstrategiasValores
{
    public class EstrategiaDataEditor : EstrategiaValoresControles
    {
        public override bool ExisteValorSelecionado(ISBControle Comp, HybridDictionary dicControles)
        {
            // Only an enabled SbDateEdit counts. Any other control type returns false here instead
            // of failing the casts below.
            if (!(Comp is SbDateEdit && Comp.Habilitado))
                return false;
            // A date whose short form equals today's does not count as chosen by itself. For
            // example, today's date with no dictionary entry for the control ID returns false, but
            // a saved entry with non-empty display text returns true.
            if(!String.IsNullOrEmpty(Comp.Valor) && !(Comp as SbDateEdit).Value.ToShortDateString().Equals(DateTime.Now.ToShortDateString()))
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
            return (Comp as SbDateEdit).Value.ToString(InformacaoCultura.DateTimeFormat);
        }

        public override object ObtenhaValorParaPersistirEstado(ISBControle Comp)
        {
            return (Comp as SbDateEdit).Value.ToString(InformacaoCultura.DateTimeFormat);
        }

        public override void RestaureEstadoComponente(ISBControle Comp, object valor)
        {
            Comp.Valor = valor.ToString();
        }

        /// <summary>
        /// With a state dictionary, the control is searched only when it has no saved entry.
        /// Without a dictionary, it is searched only when it holds a value.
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
