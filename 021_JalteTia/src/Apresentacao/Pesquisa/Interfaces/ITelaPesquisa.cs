/*
 * Contract for a search screen. It is initialized from a search action and receives filter fields,
 * grid headers, result objects and panels. It is shown and closed, and it exposes the selected
 * object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Apresentacao.Interfaces;

namespace JalteTia.Apresentacao.Pesquisa.Interfaces
{
    public interface ITelaPesquisa
    {
        void AdicioneCamposFiltro(IList<ObjetoPesquisaFiltro> listaFiltros);
        void AdicioneCabecalhoGrid(IList<ObjetoPesquisa> cabecalho);
        void AdicineObjetosGrid(IList listaObjetos);
        void InicializeTela(AcaoPesquisaAbstrata acao);
        void AdicionePainelPesquisa(IPainelPesquisa painel);
        void Apresentar();
        ITela Tela { get; set; }
        /// <summary>
        /// Links each filter control to its ObjetoPesquisaFiltro.
        /// </summary>
        IDictionary<ISBControle, ObjetoPesquisaFiltro> DicionarioControlesPesquisa { get; set; }
        void Fechar();
        void RemoveControle(IPainelPesquisa cont);
        Object ObjetoSelecionado { get; }

        /// <summary>
        /// These three members deal with reading, checking and saving the state of a filter
        /// control.
        /// </summary>
        object ObtenhaValorParaPersistirEstado(
            ISBControle componente);

        void VerifiqueEstadoDoComponente(ISBControle controle);

        void SalvarEstadoComponente(ObjetoPesquisaFiltro filtro
            , ISBControle controle);
    }
}
