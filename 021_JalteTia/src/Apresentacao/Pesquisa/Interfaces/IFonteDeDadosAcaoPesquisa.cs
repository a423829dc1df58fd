/*
 * Data source for a search action: it receives named parameters and returns a list of objects.
 */
using System;
using System.Collections.Generic;

namespace JalteTia.Apresentacao.Pesquisa.Interfaces
{
    public interface IFonteDeDadosAcaoPesquisa
    {
        List<Object> ObtenhaFonteDeDados();
        void RecebaParametros(IDictionary<string, object> dicionarioDeParametros);
    }
}
