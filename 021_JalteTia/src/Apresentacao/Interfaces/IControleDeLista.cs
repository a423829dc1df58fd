/*
 * Contract for a list control: selected index, value and text, its item collection and a settable
 * data source.
 */
using System;
using System.Collections;

namespace JalteTia.Apresentacao.Interfaces
{
    public interface IControleDeLista
    {
        int IndiceSelecionado { get; set; }
        string ValorSelecionado{get;set;}
        string TextoSelecionado { get; set; }
        IList ColecaoDeItens { get; }
        Object FonteDeDados { get; set; }
    }
}
