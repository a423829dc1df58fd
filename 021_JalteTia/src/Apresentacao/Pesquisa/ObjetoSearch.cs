/*
 * Serializable bundle of one search's working state: the search control, the panel hosting it, a
 * stack of search actions, the returned object and the selected row index. SessaoPesquisa stores
 * these objects under string keys.
 */
using System;
using System.Collections.Generic;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using JalteTia.Apresentacao.Win.Controles;

namespace JalteTia.Apresentacao.Pesquisa
{
    [Serializable()]
    public class ObjetoSearch
    {
        private SbPesquisador _search;
        private IPainelPesquisa _Container;
        private ObjetoRetorno _ObjetoSelecionado;
        /// <summary>
        /// The constructor keeps the stack reference it receives, so pushes and pops made through
        /// the caller's reference show up here too.
        /// </summary>
        private Stack<AcaoPesquisaAbstrata> _Pilha;
        /// <summary>
        /// The constructor does not set it, so it starts at 0, which is also a valid row index.
        /// </summary>
        private Int32 _indiceObjetoSelecionado;

        public ObjetoSearch(IPainelPesquisa container, Stack<AcaoPesquisaAbstrata> pilha, SbPesquisador search)
        {
            _Container = container;
            _Pilha = pilha;
            _search = search;
        }

        public SbPesquisador Search
        {
            get { return _search; }
            set { _search = value; }
        }

        public ObjetoRetorno ObjRetorno
        {
            get { return _ObjetoSelecionado; }
            set { _ObjetoSelecionado = value; }
        }

        public IPainelPesquisa Container
        {
            get { return _Container; }
            set { _Container = value; }
        }

        public Stack<AcaoPesquisaAbstrata> Pilha
        {
            get { return _Pilha; }
            set { _Pilha = value; }
        }

        public Int32 IndiceObjetoSelecionado
        {
            get { return _indiceObjetoSelecionado; }
            set { _indiceObjetoSelecionado = value; }
        }
        
    }
}
