using System;
using System.Collections.Generic;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using JalteTia.Persistencia.Mapeamento;
using JalteTia.Utilitarios.Criadores;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Globalizacao;

namespace JalteTia.Apresentacao.Pesquisa
{
    /// <summary>
    /// Subclasses define the filter fields and grid columns through AdicioneObjetoPesquisa, and
    /// each subclass supplies the facade type.
    /// </summary>
    [Serializable] 
    public abstract class AcaoPesquisaAbstrata
    {
        private ITelaPesquisa _telaPesquisa;
        private List<Filtro> ListaFiltrosBase;
        private Type _tipoObjetoFonte;
        private Type _metadado;
        private string _Cabecalho;
        private string _IdControleRetorno;
        


        private Ordenador _ordenador;
        private List<ObjetoPesquisa> ListaObjetosPesquisa = new List<ObjetoPesquisa>();

        public abstract Type FachadaPesquisa
        {
            get;
        }

        public string IdControleRetorno
        {
            get { return _IdControleRetorno; }
            set { _IdControleRetorno = value; }
        }




        public bool ExisteFonteDeDadosEspecifica()
        {
            return _fonteDeDadosAcaoPesquisa != null;
        }

        public AcaoPesquisaAbstrata(string cabecalho)
        {
            // This constructor leaves ListaFiltrosBase null until AdicioneExpressaoFiltro creates
            // it. The field initialiser still supplies ListaObjetosPesquisa.
            _Cabecalho = cabecalho;
        }

        private IFonteDeDadosAcaoPesquisa _fonteDeDadosAcaoPesquisa;

        public IFonteDeDadosAcaoPesquisa ObtenhaFonteDeDadosAcaoPesquisa()
        {
            return _fonteDeDadosAcaoPesquisa;
        }

        /// <summary>
        /// Construtor da classe que irá receber a fonte de dados e a mensagem que será exibida no Cabeçalho
        /// </summary>
        /// <param name="FonteDeDadosAcaoPesquisa">Fonte de dados da pesquisa</param>
        /// <param name="indiceGlobalizacaoCabecalho">Indice da Globalização para o cabeçalho</param>
        public AcaoPesquisaAbstrata(IFonteDeDadosAcaoPesquisa FonteDeDadosAcaoPesquisa, string indiceGlobalizacaoCabecalho)
        {
            // ListaFiltrosBase stays null on this path as well, and no metadata is set.
            ListaObjetosPesquisa = new List<ObjetoPesquisa>();
            _fonteDeDadosAcaoPesquisa = FonteDeDadosAcaoPesquisa;
            _Cabecalho = Cultura.ObtenhaMensagem(indiceGlobalizacaoCabecalho);
        }

        /// <summary>
        /// Construtor da classe que irá receber o metadado correspondente a entidade e a mensagem que será exibida no Cabeçalho
        /// </summary>
        /// <param name="metadado">Tipo do metadado correspondente a entidade</param>
        /// <param name="indiceGlobalizacaoCabecalho">Indice da Globalização para o cabeçalho</param>
        public AcaoPesquisaAbstrata(Type metadado, string indiceGlobalizacaoCabecalho) {
            ListaObjetosPesquisa = new List<ObjetoPesquisa>();
            ListaFiltrosBase = new List<Filtro>();
            _metadado = metadado;
            // The metadata type is instantiated only to read the entity type it describes. If the
            // created object is not a MetadadoAbstrato, this line throws NullReferenceException.
            _tipoObjetoFonte = (CriadorAbstrato.Instancia.Instancie(metadado, true, null) as MetadadoAbstrato).ObtenhaTipoDoMetadado;
            _Cabecalho = Cultura.ObtenhaMensagem(indiceGlobalizacaoCabecalho);
        }


        /// <summary>
        /// Obtém a expressão do Cabeçalho que será exibida na Tela
        /// </summary>
        /// <returns>Expressão de Cabeçalho da tela</returns>
        public string ObtenhaCabecalho() {
            return _Cabecalho;
        }


        public List<Filtro> ObtenhaFiltrosBase() {
            return ListaFiltrosBase;
        }

        /// <summary>
        /// Adiciona a expressão de filtragem para todas as pesquisas realizadas
        /// </summary>
        public void AdicioneExpressaoFiltro(string expressao, object[] valores) {
            Filtro filtro = new Filtro(expressao, valores);
            if (ListaFiltrosBase == null)
                ListaFiltrosBase = new List<Filtro>();
            ListaFiltrosBase.Add(filtro);
        }

        /// <summary>
        /// Adiciona o ordenador para a lista com essa mesma finalidade
        /// </summary>
        /// <param name="ordenador">Ordenador utilizado para mobilizar a lista de pesquisa</param>
        public void AdicioneOrdenador(Ordenador ordenador) {
            _ordenador = ordenador;
        }

        /// <summary>
        /// Obtém o ordenador para o listador
        /// </summary>
        /// <returns> Ordenador para o listador</returns>
        public Ordenador ObtenhaOrdenador() {
            return _ordenador;
        }
        protected void AdicioneObjetoPesquisa(ObjetoPesquisa objAcao) {
            ListaObjetosPesquisa.Add(objAcao);
            // Each search object takes the action's metadata. On paths without metadata this is
            // null.
            objAcao.MetadadoPai = _metadado;
        }


        public Type ObtenhaMetadado() {
            return _metadado;
        }

        /// <summary>
        /// Needs Tela to be set first. The screen is initialised, then the filters are added, then
        /// the grid columns.
        /// </summary>
        public void MonteTela() {
            _telaPesquisa.InicializeTela(this);
            MonteFiltros();
            MonteGrid();
        }

        private void MonteGrid()
        {
            _telaPesquisa.AdicioneCabecalhoGrid(this.ListaObjetosPesquisa);
        }

        private void MonteFiltros() {
            List<ObjetoPesquisaFiltro> listaObjetosFiltro = new List<ObjetoPesquisaFiltro>();
            // Only the ObjetoPesquisaFiltro entries become filter fields, while every entry
            // becomes a grid column.
            foreach (ObjetoPesquisa objetoPesquisa in ListaObjetosPesquisa) {
                if (objetoPesquisa is ObjetoPesquisaFiltro)
                    listaObjetosFiltro.Add((ObjetoPesquisaFiltro)objetoPesquisa);
            }

            _telaPesquisa.AdicioneCamposFiltro(listaObjetosFiltro);
        }


        /// <summary>
        /// Equality is by concrete type alone, so two actions of the same class are always equal. A
        /// null argument throws here. GetHashCode is not overridden to match.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj.GetType().FullName.Equals(this.GetType().FullName);
        }

        public ITelaPesquisa Tela
        {
            set { _telaPesquisa = value; }
            get { return _telaPesquisa; }
        }

        public Type TipoObjetoFonte
        {
            get { return _tipoObjetoFonte; }
            set { _tipoObjetoFonte = value; }
        }
    }
}
