/*
 * Searches sales movements for the session's logged company and lets the caller pick one result by
 * sequence number. PesquisaVenda queries the movement facade with the company code and the
 * screen's filter, value and date range. It keeps the list in a field and loads it into the
 * screen's grid when the list is not null. ObtenhaObjetoMovimentacaoSelecionada then searches that
 * kept list, so it depends on an earlier search.
 */
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;

using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Interfaces;

using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;

using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.DominioProblema.Constantes;

using System.Collections.Generic;

using JalteTia.Seguranca.Contexto;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada;

namespace JalreDex.Controle.Controladores
{
    public class ControladorPesquisaVenda : IControladorPesquisaVenda
    {
        private IPesquisaVenda _tela;
        /// <summary>
        /// The last search result, shared by both public methods. Each PesquisaVenda call replaces
        /// it, including with null.
        /// </summary>
        private IList<IMovimentacao> _listaMovimentacoes;

        public ControladorPesquisaVenda(ITela tela)
        {
            _tela = (IPesquisaVenda)tela;
        }

        public IEmpresa Empresa
        {
            get
            {
                return ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(
                                     ConstantesSessao.ObtenhaInstancia().EmpresaLogada);
            }
        }

        #region Implementação da Interface IControladorPesquisaVenda

        public void PesquisaVenda()
        {
            IFachadaMovimentacao fachada = CriadorFachadaMovimentacao.CrieFachadaMovimentacao();
            _listaMovimentacoes = fachada.ConsultarMovimentacoes(Empresa.Codigo, _tela.FiltroPesquisa, _tela.ValorPesquisa, _tela.DataInicial, _tela.DataFinal);
            // A null result leaves the grid showing its previous rows.
            if (_listaMovimentacoes != null)
                _tela.CarregaDataGrid(_listaMovimentacoes);
        }

        public IMovimentacao ObtenhaObjetoMovimentacaoSelecionada(long sequencia)
        {
            // The kept list is cast to List so that Find can be used. Find returns null when no
            // movement has the given sequence.
            return ((List<IMovimentacao>)_listaMovimentacoes).Find(m => m.Sequencia == sequencia);
        }
        #endregion
    }
}
