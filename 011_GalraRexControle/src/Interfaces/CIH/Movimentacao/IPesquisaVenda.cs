/*
 * Sale search contract on IPesquisa, tied to an Empresa. The screen exposes the chosen filter, the
 * search text and a date range as read-only values, the caller loads matching IMovimentacao
 * entries with CarregaDataGrid, and ObtemResultado returns the one picked.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao
{
    public interface IPesquisaVenda:IPesquisa
    {
        DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa Empresa { get; set; }        
        IMovimentacao ObtemResultado();
        void CarregaDataGrid(IList<IMovimentacao> lista);
        EFiltrosPesquisa FiltroPesquisa { get; }
        string ValorPesquisa { get; }
        DateTime DataInicial { get; }
        DateTime DataFinal { get; }
    }
}
