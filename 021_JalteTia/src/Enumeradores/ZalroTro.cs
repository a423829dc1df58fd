/*
 * Declares interfaces for enumeration-like objects that have an id and a description, and for
 * property definers that add a data type and lookups of property names.
 */
using JalteTia.Apresentacao.Pesquisa.TiposDados;
using System;
using System.Collections.Generic;

namespace JalteTia.Enumeradores
{
    public interface IEnumeradorSeguro
    {
        Object Id { get; }
        String Descricao { get; }
    }

    public interface IDefinidorPropriedade : IEnumeradorSeguro
    {
        TipoAbstratoDeDados TipoDado { get; set; }

        string PropriedadeBase { get; }
        string Propriedade { get; }

        IList<String> ObtenhaTodasPropriedades();
        IList<String> ObtenhaTodasPropriedadesBase();
        /// <summary>
        /// Looks up another definer by its property name.
        /// </summary>
        IDefinidorPropriedade ObtenhaPropriedade(string propriedade);
    }

}
