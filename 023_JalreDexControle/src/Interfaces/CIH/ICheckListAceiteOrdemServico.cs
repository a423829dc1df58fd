/*
 * Describes a checklist screen for accepting service orders. It fills a grid with IOrdemServico
 * items and exposes read-only filter inputs: approved, rejected or unevaluated orders, plus a date
 * range.
 */
using System;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Interfaces.CIH
{
    public interface ICheckListAceiteOrdemServico : ITela
    {
        void CarregaDataGrid(IList<IOrdemServico> lista);

        EFiltrosPesquisa FiltroPesquisa { get; }
        string ValorPesquisa { get; }
        bool ConsiderarOSAprovada { get; }
        bool ConsiderarOSReprovada { get; }
        bool ConsiderarOSNaoAvaliada { get; }
        /// <summary>
        /// ConsiderarDataEmissao tells whether DataInicial and DataFinal should be applied at all.
        /// </summary>
        bool ConsiderarDataEmissao { get; }

        DateTime DataInicial { get; }
        DateTime DataFinal { get; }

        bool ResponsavelTecnicoEstahLogado();

        /// <summary>
        /// Although the name is singular, it returns a list of the selected orders.
        /// </summary>
        IList<IOrdemServico> ObtenhaOSSelecionada();

        string ObtenhaObservacoes();
    }
}
