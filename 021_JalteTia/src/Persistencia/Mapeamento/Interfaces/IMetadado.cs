/*
 * Declares mapping metadata for one type and its TabelaDoMetadado. It collects filters, base
 * filters and ordenadores, and resolves a property, given by name or by IDefinidorPropriedade, to
 * its MapaPropriedade, its metadata string or an ObjetoQuery. ObtenhaQuery builds a single
 * ObjetoQuery from a list of property names.
 */
using System;
using System.Collections.Generic;
using JalteTia.Enumeradores;

namespace JalteTia.Persistencia.Mapeamento.Interfaces
{
    public interface IMetadado
    {
        #region METODOS

        void AdicioneFiltro(Filtro filtro);
        void AdicioneFiltroBase(Filtro filtro);
        void AdicioneOrdenador(Ordenador ordenador);
        MapaPropriedade ObtenhaMapaPropriedade(string propriedade);
        MapaPropriedade ObtenhaMapaPropriedade(IDefinidorPropriedade propriedade);
        string ObtenhaMetaDado(string propriedade);
        string ObtenhaMetaDado(IDefinidorPropriedade propriedade);
        ObjetoQuery ObtenhaObjetoDeQueryDaPropriedade(string propriedade);
        ObjetoQuery ObtenhaObjetoDeQueryDaPropriedade(IDefinidorPropriedade propriedade);
        ObjetoQuery ObtenhaQuery(IList<string> ListaProp);

        #endregion

        #region PROPRIEDADES

        Type ObtenhaTipoDoMetadado { get; }
        string TabelaDoMetadado { get; set; }

        #endregion
    }
}
