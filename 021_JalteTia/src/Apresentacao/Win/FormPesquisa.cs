/*
 * Runs a modal search dialog. InicializeTela binds a search action and picks how data is fetched,
 * AdicionePainelPesquisa places the filter panel, AdicioneCabecalhoGrid builds grid columns from
 * the action's source type, and AdicioneCamposFiltro hands each filter to that panel.
 * RealizePesquisa collects the filled filter controls and asks the chosen strategy for objects,
 * passing a limit of 50. It binds the result to the grid and also stores it in the application
 * context under the action's module. Clicking a row records the selection in the static
 * SelecaoAtual, either for the calling controller or as an extra composite filter, and when the
 * dialog closes ExecutaResultadoPesquisa hands it back through GerenciadorPesquisa.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Apresentacao.Pesquisa.EstrategiasValores;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.Base;
using JalteTia.DominioProblema.LigacaoObjetos;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Fachadas;
using JalteTia.Fachadas.Criadores;
using JalteTia.Globalizacao;
using JalteTia.Integracao.Contexto;
using JalteTia.Utilitarios;
using ISBControle = JalteTia.Apresentacao.Interfaces.ISBControle;
using ITela = JalteTia.Apresentacao.Interfaces.ITela;
using Properties = JalteTia.Properties;

namespace JalteTia.Apresentacao.Win
{
    public partial class FormPesquisa : Form, ITelaPesquisa
    {
        /// <summary>
        /// Panel currently shown. AdicionePainelPesquisa sets it, and Fechar, AdicioneCabecalhoGrid
        /// and AdicioneCamposFiltro use it, so a panel must be added before those calls.
        /// </summary>
        private IPainelPesquisa _painelAtual;
        private readonly IList<IPainelPesquisa> _listaPaineis = new List<IPainelPesquisa>();

        public FormPesquisa()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Header metadata from the last AdicioneCabecalhoGrid call. ObtenhaListaColunasPesquisa
        /// iterates it, so the header must be set before any search runs.
        /// </summary>
        private IList<ObjetoPesquisa> _ListaObjetosPesquisa;
        private IList<string> _ListaColunasDisplay;
        /// <summary>
        /// Holds selections that do not go back to the controller. Each one is passed as a
        /// composite filter on later searches, and on its own it lets RealizePesquisa run with no
        /// field filled.
        /// </summary>
        private IList<ObjetoRetorno> _filtrosRetornos = new List<ObjetoRetorno>();
        #region Propriedades
        private IList<ObjetoPesquisaFiltro> _ListaFiltros;
        private ITela _tela;
        public ITela Tela
        {
            get { return _tela; }
            set { _tela = value; }
        }

            /// <summary>
            /// Set by InicializeTela. Most members use its type to choose the context module, so
            /// InicializeTela must run before them.
            /// </summary>
            private AcaoPesquisaAbstrata _acao;
        private IList _ListaObjetos;
        private const string STR_AND = " AND ";
        private EstrategiaParaObtencaoDeDados _estrategiaParaobtencaoDeDados;
        private const string CHAVE_RETORNO_ACAO_RELACIONADA = "$$KEY_ACTION_$$";
        /// <summary>
        /// Static, so every instance of the form shares it. InicializeTela clears it only when the
        /// dialog is not already visible.
        /// </summary>
        public static ObjetoSearch SelecaoAtual { get; set; }
        private const string KEY_RESULTADO_PESQUISA = "KEY_RESULTADO_PESQUISA";
        private static string IdControle;
        /// <summary>
        /// Static table of value strategies keyed by a control's full type name. It is built lazily
        /// on first use and shared by all instances.
        /// </summary>
        private static IDictionary<string, EstrategiaValoresControles> _dicValoresControles;
        private IDictionary<ISBControle, ObjetoPesquisaFiltro> _dicionarioControlesPesquisa;
        /// <summary>
        /// Controls whose values RealizePesquisa turns into filters. AdicioneCamposFiltro replaces
        /// it with an empty dictionary.
        /// </summary>
        public IDictionary<ISBControle, ObjetoPesquisaFiltro> DicionarioControlesPesquisa
        {
            get { return _dicionarioControlesPesquisa; }
            set { _dicionarioControlesPesquisa = value; }
        }

        #endregion Propriedades
        #region Metodos
        /// <summary>
        /// Close raises OnFormClosed, which in turn runs ExecutaResultadoPesquisa.
        /// </summary>
        public void Fechar()
        {
            RemoveControle(_painelAtual);

            Close();
        }

        public void RemoveControle(IPainelPesquisa cont)
        {
            _listaPaineis.Remove(cont);
            tbpFromPesquisa.Controls.Remove(cont as UserControl);
        }

        public void Limpar()
        {
        }

        /// <summary>
        /// Clears the related-action session entry, closes through the manager and discards the
        /// saved control state that VerifiqueEstadoDoComponente reads.
        /// </summary>
        public void FecheJanela(object sender, EventArgs e)
        {
            SessaoPesquisa.RemoverItem(CHAVE_RETORNO_ACAO_RELACIONADA);
            GerenciadorPesquisa.FecheJanela(GerenciadorPesquisa.ObtenhaChave());
            GerenciadorPesquisa.ExcluaEstadoDaTela(GerenciadorPesquisa.ObtenhaChaveEstadoTela());
        }

        /// <summary>
        /// The base call comes first so the closed event is raised; the selection is then handed
        /// back, but only if a selection and a stored result both exist.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            ExecutaResultadoPesquisa();
        }

        /// <summary>
        /// Indexes the result list that AdicineObjetosGrid stored in the action's module context,
        /// using SelecaoAtual.IndiceObjetoSelecionado. That index must be set first, and the getter
        /// gives null when no list is stored.
        /// </summary>
        public object ObjetoSelecionado
        {
            get
            {
                GerenteContexto.Instancia.ContextualizeModulo(_acao.GetType());
                var resultado =
                    GerenteContexto.Instancia.ObtenhaContextoAplicacao().VariaveisContexto[KEY_RESULTADO_PESQUISA] as IList;
                if (resultado != null)
                    return resultado[SelecaoAtual.IndiceObjetoSelecionado];
                return null;
            }
        }

        /// <summary>
        /// The manager receives the selection's ObjetoRetorno together with the calling screen.
        /// </summary>
        protected void ExecutaResultadoPesquisa()
        {
            GerenteContexto.Instancia.ContextualizeModulo(_acao.GetType());
            if (SelecaoAtual != null && GerenteContexto.Instancia.ObtenhaContextoAplicacao().VariaveisContexto[KEY_RESULTADO_PESQUISA] != null)
            {
                GerenciadorPesquisa.RecebaObjetoAtual(SelecaoAtual.ObjRetorno, Tela);
                GerenciadorPesquisa.VerifiqueSelecaoObjeto();
            }
        }

        /// <summary>
        /// The same list feeds the grid and the context entry, so ObjetoSelecionado can later index
        /// it by data-source row.
        /// </summary>
        public void AdicineObjetosGrid(IList ListaObjetos)
        {
            bsPesquisa.DataSource = ListaObjetos;
            GerenteContexto.Instancia.ContextualizeModulo(_acao.GetType());
            GerenteContexto.Instancia.ObtenhaContextoAplicacao().VariaveisContexto[KEY_RESULTADO_PESQUISA] = ListaObjetos;
        }

        public void AdicioneCabecalhoGrid(IList<ObjetoPesquisa> cabecalho)
        {
            _painelAtual.ApresentarTitulo(_acao.ObtenhaCabecalho());
            ((UserControl)_painelAtual).Dock = DockStyle.Fill;

            // Setting a Type as the data source gives the grid the item schema without any rows.
            bsPesquisa.DataSource = _acao.TipoObjetoFonte;
            _ListaObjetosPesquisa = cabecalho;
            _ListaColunasDisplay = new List<string>();
            gridView1.Columns.Clear();
            DevExpress.XtraGrid.Columns.GridColumn field;
            var i = 0;
            // For an interface type, GetProperties omits the members of the interfaces it extends.
            // Those are appended here, skipping any name already present.
            var interfaces = _acao.TipoObjetoFonte.GetInterfaces();
            IList<System.Reflection.PropertyInfo> listaPropriedades = _acao.TipoObjetoFonte.GetProperties().ToList();
            if (interfaces.Any())
            {
                foreach (var @interface in interfaces)
                {
                    listaPropriedades = listaPropriedades.Concat(@interface.GetProperties().Where(p => listaPropriedades.All(l => l.Name != p.Name))).ToList();
                }
            }
            foreach (var prop in listaPropriedades)
            {
                // A header entry matches on the first segment of its dotted path; for example
                // "Cliente.Nome" matches property Cliente. The first match wins.
                var lstPesquisa = cabecalho.Where(p => p.NomePropriedade.Split('.')[0].Equals(prop.Name));
                // A property with no header entry gets a hidden placeholder column, so the field
                // stays bound but is not shown.
                ObjetoPesquisa objPesquisa = lstPesquisa.Any() ? lstPesquisa.First() : new ObjetoPesquisa("0", "nnn", false)
                {
                    EhColunaVisivel = false,
                    IndiceGlobalizacaoColuna = "0",
                    MetadadoPai = null,
                    NomeColuna = prop.Name,
                    NomePropriedade = prop.Name
                };

                // Name appends the position to the caption, so "Nome" at position 3 becomes
                // "Nome3" and repeated captions still get distinct names.
                field = new DevExpress.XtraGrid.Columns.GridColumn
                            {
                                Caption = objPesquisa.NomeColuna,
                                Name = objPesquisa.NomeColuna + i,
                                FieldName = prop.Name,
                                VisibleIndex = i,
                                Visible = objPesquisa.EhColunaVisivel
                            };
                i++;
                _ListaColunasDisplay.Add(objPesquisa.NomePropriedade);
                gridView1.Columns.Add(field);
            }
        }

        /// <summary>
        /// Starts with an empty control map, then lets the current panel lay out each filter in
        /// list order.
        /// </summary>
        public void AdicioneCamposFiltro(IList<ObjetoPesquisaFiltro> ListaFiltros)
        {
            DicionarioControlesPesquisa = new Dictionary<ISBControle, ObjetoPesquisaFiltro>();
            foreach (var item in ListaFiltros)
                _painelAtual.AdicioneNaTabela(item);
        }

        /// <summary>
        /// Must run first. It stores the action, chooses the fetch strategy by whether the action
        /// has its own data source, and empties the grid.
        /// </summary>
        public void InicializeTela(AcaoPesquisaAbstrata acao)
        {
            _acao = acao;
            SetEstrategiaParaObtencaoDeDados();
            IdControle = _acao.IdControleRetorno;
            // A new dialog starts with no selection; while it is open the selection of a related
            // search is kept for the filters of the action shown again (PainelPesquisa).
            if (!Visible)
                SelecaoAtual = null;
            bsPesquisa.DataSource = new ArrayList();
        }

        /// <summary>
        /// The panel goes in row 0 and spans both columns, above the buttons and the grid. It also
        /// becomes the current panel.
        /// </summary>
        public void AdicionePainelPesquisa(IPainelPesquisa painel)
        {
            _painelAtual = painel;
            _listaPaineis.Add(painel);
            tbpFromPesquisa.Controls.Add((Control)painel, 0, 0);
            tbpFromPesquisa.SetColumnSpan((UserControl)painel, 2);
        }

        /// <summary>
        /// Does nothing when the dialog is already visible, so a repeated call while it is open
        /// neither reopens it nor hands the result back again.
        /// </summary>
        public void Apresentar()
        {
            if (!this.Visible)
            {
                ShowDialog();
                // Mono raises FormClosed inside Close(), before the chosen row is published: it
                // is handed back again once the dialog has returned (a second call finds nothing left).
                ExecutaResultadoPesquisa();
            }
        }

        private void SetEstrategiaParaObtencaoDeDados()
        {
            if (_acao.ExisteFonteDeDadosEspecifica())
                _estrategiaParaobtencaoDeDados = new EstrategiaFonteDeDadosEspecifica();
            else
            {
                _estrategiaParaobtencaoDeDados = new EstrategiaFonteDeDadosPadrao();
            }
        }

        #region Verificando Estado dos Componentes
        /// <summary>
        /// The control ID is read as a dotted path whose second segment names a property of the
        /// selected object, so "Cliente.Codigo" reads Codigo. SelecaoAtual must be set, and an ID
        /// without a dot throws.
        /// </summary>
        public void SalvarEstadoComponente(ObjetoPesquisaFiltro filtro, ISBControle controle)
        {
            var valor = LigadorObjeto.ExistePropriedadeNoObjeto(SelecaoAtual.ObjRetorno.ObjetoSelecionado, controle.ID.Split('.')[1]);
            // Only the control the selection was made for receives the value. An empty value saves
            // nothing.
            if (!String.IsNullOrEmpty(valor) && controle.ID == SelecaoAtual.ObjRetorno.IdControleRetorno)
            {
                controle.Valor = valor;
                var valorExibicao = valor;
                // The display value can come from another property, named by the second segment of
                // PropriedadeFonte; otherwise it equals the stored value.
                if (filtro.ExistePropriedadeFonte)
                    valorExibicao = LigadorObjeto.ExistePropriedadeNoObjeto(
                        SelecaoAtual.ObjRetorno.ObjetoSelecionado,
                        filtro.PropriedadeFonte.Split('.')[1]);
                GerenciadorPesquisa.AdicioneEstadoComponente(
                                    GerenciadorPesquisa.ObtenhaChaveEstadoTela(),
                                                                  controle.ID,
                                                                  new ObjetoEstadoDoComponente(valor,valorExibicao,true));
            }
        }

        /// <summary>
        /// Restores the display value saved under this control's ID, provided the screen has saved
        /// state and that state holds the ID.
        /// </summary>
        public void VerifiqueEstadoDoComponente(ISBControle controle)
        {
            var valoresTela = GerenciadorPesquisa.ObtenhaEstadoDaTela(GerenciadorPesquisa.ObtenhaChaveEstadoTela());
            if (valoresTela != null)
                if (valoresTela.Contains(controle.ID))
                    RestaureEstadoComponente(
                        controle,
                        (valoresTela[controle.ID] as ObjetoEstadoDoComponente).ValorExibicao);
        }

        #endregion Verificando Estado dos Componentes

        #region Metodos de Inconsistencias
        private delegate void MudePreferenciaImagem();
        private enum TIPOS_IMAGENS_INCONSISTENCIAS
        {
            ALERTA,
            ERRO
        }

        /// <summary>
        /// Static, and rebuilt on every call, so its delegates always point at the form instance
        /// that made the call.
        /// </summary>
        private static readonly IDictionary<TIPOS_IMAGENS_INCONSISTENCIAS, MudePreferenciaImagem> dicionarioImagensInconsistencias = new Dictionary<TIPOS_IMAGENS_INCONSISTENCIAS, MudePreferenciaImagem>();

        private void TroqueImagemInconsistencia(TIPOS_IMAGENS_INCONSISTENCIAS imagem)
        {
            dicionarioImagensInconsistencias.Clear();
            dicionarioImagensInconsistencias.Add(TIPOS_IMAGENS_INCONSISTENCIAS.ERRO,
                                                 ImagemErro);
            dicionarioImagensInconsistencias.Add(TIPOS_IMAGENS_INCONSISTENCIAS.ALERTA,
                                                 ImagemAlerta);

            dicionarioImagensInconsistencias[imagem].Invoke();
        }

        private void ImagemAlerta()
        {
        }

        private void ImagemErro()
        {
        }

        /// <summary>
        /// The index is resolved through Cultura into the message text, which is published as a
        /// failure.
        /// </summary>
        private void Mostreinconsistencia( string indice)
        {
            GerenciadorMensagem.Instancia.PubliqueMensagem(
                                                           "Erro ao executar pesquisa",
                                                           Cultura.ObtenhaMensagem(indice),
                                                           EnumeradorTipoMensagem.FALHA);
        }

        #endregion Metodos de Inconsistencias
        #region Metodos de Eventos
        protected void RegistroSelecionado(object sender, EventArgs e)
        {
            SelecaoEfetuada();
        }

        /// <summary>
        /// Negative row handles, such as group rows or no focused row, are ignored.
        /// </summary>
        private void SelecaoEfetuada()
        {
            if (gridView1.FocusedRowHandle >= 0)
            {
                SelecaoAtual = GerenciadorPesquisa.ObtenhaObjetoSelecionado(Tela);
                // GetDataSourceRowIndex maps the view row to its position in the bound list, so
                // sorting or grouping does not change which object is picked. It must be set
                // before ObjetoSelecionado is read.
                SelecaoAtual.IndiceObjetoSelecionado = gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle);

                bool ehParaVoltarParaControlador;
                var objRet = new ObjetoRetorno
                {
                    IdControleRetorno = _acao.IdControleRetorno,
                    ObjetoSelecionado = ObjetoSelecionado
                };
                SelecaoAtual.ObjRetorno = objRet;
                // Decides whether the selection returns to the controller, kept in the session, or
                // narrows later searches, kept as a composite filter.
                ehParaVoltarParaControlador = GerenciadorPesquisa.EhParaVoltarParaControlador(Tela);
                GerenciadorPesquisa.Carregue(GerenciadorPesquisa.ObtenhaChave());
                if (ehParaVoltarParaControlador)
                    SessaoPesquisa.AdicioneItem("@@$$_KEY_OBJETO_ATUAL_PESQUISA__", SelecaoAtual);
                else
                    AdicioneFiltroPropriedadeComposta(objRet);
                // The saved control state is discarded after every selection.
                GerenciadorPesquisa.ExcluaEstadoDaTela(GerenciadorPesquisa.ObtenhaChaveEstadoTela());
            }
        }

        private void AdicioneFiltroPropriedadeComposta(ObjetoRetorno objRet)
        {
            _filtrosRetornos.Add(objRet);
        }

        #endregion Metodos de Eventos

        #region Metodos de Apoio
        /// <summary>
        /// Numeric text becomes an int so the query receives a typed value, e.g. "42" becomes 42
        /// while "42a" stays a string. Numeric text beyond the int range also stays a
        /// string.
        /// </summary>
        private object ObtenhaValor(string valor)
        {
            int numero;
            if (UtilitarioGeral.EhNumero(valor) && int.TryParse(valor, out numero))
                return numero;
            return valor;
        }

        /// <summary>
        /// Returns the search columns in the same order as the header entries.
        /// </summary>
        private IList<string> ObtenhaListaColunasPesquisa()
        {
            IList<string> ret = new List<string>();
            foreach (var objetoPesquisa in _ListaObjetosPesquisa)
            {
                ret.Add(objetoPesquisa.NomePropriedade);
            }
            return ret;
        }

        #endregion Metodos de Apoio
        #endregion Metodos
        #region Eventos
        /// <summary>
        /// For each mapped control that has a value, adds its filter expression and its typed value
        /// keyed by control ID, in the same pass, so filters and values stay paired.
        /// </summary>
        public void RealizePesquisa(object sender, EventArgs e)
        {
            var ehParaPesquisar = false;
            IDictionary<string, object> cols = new Dictionary<string, object>();

            IList<string> filtros = new List<string>();
            var dictionaryEstadoControles = GerenciadorPesquisa.ObtenhaEstadoDaTela(GerenciadorPesquisa.ObtenhaChaveEstadoTela());
            // AdicioneCamposFiltro must have run first; otherwise the map is null.
            foreach (ISBControle btn in DicionarioControlesPesquisa.Keys)
            {
                if (ExisteValorSelecionado(btn, dictionaryEstadoControles))
                {
                    ehParaPesquisar = true;
                    filtros.Add(DicionarioControlesPesquisa[btn].ObtenhaExpressaoFiltro());
                    var valor = ObtenhaValorParaPesquisa(btn, dictionaryEstadoControles);
                    // Two controls that share an ID throw here, outside the try block.
                    cols.Add(btn.ID, ObtenhaValor(valor));
                }
            }


            // A search needs at least one filled control or one earlier composite selection.
            // Without either, a warning is published and nothing is fetched.
            if (!ehParaPesquisar && !(_filtrosRetornos.Count>0))
            {
                Mostreinconsistencia( "3169");
                TroqueImagemInconsistencia(TIPOS_IMAGENS_INCONSISTENCIAS.ALERTA);
                return;
            }
            try
            {
                // The arguments are positional, and their order must match the index constants of
                // EstrategiaParaObtencaoDeDados.
                AdicineObjetosGrid(
                    _estrategiaParaobtencaoDeDados.ObtenhaFonteDeDados(
                        _acao,
                         cols,
                        ObtenhaListaColunasPesquisa(),
                        filtros,
                        50,
                        _filtrosRetornos));
            }
            catch (Exception)
            {
                // When the fetch throws, the grid keeps its previous rows and only the message is
                // shown.
                Mostreinconsistencia( "3173");
                TroqueImagemInconsistencia(TIPOS_IMAGENS_INCONSISTENCIAS.ERRO);
            }
        }

        /// <summary>
        /// Closes through the manager. The button's DialogResult of Cancel also ends the modal
        /// loop.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            GerenciadorPesquisa.FecheJanela(GerenciadorPesquisa.ObtenhaChave());
        }

        private void btnProximos_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the strategy table lazily. Only SbComboBox, SbTextEdit and SbDateEdit are
        /// registered, so any other control type throws KeyNotFoundException here.
        /// </summary>
        private bool ExisteValorSelecionado(ISBControle comp, System.Collections.Specialized.HybridDictionary dicControles)
        {
            if (_dicValoresControles == null)
                InicializeDicionarioValoresControles();


            return _dicValoresControles[comp.GetType().FullName].ExisteValorSelecionado(comp, dicControles);
        }

        /// <summary>
        /// Relies on ExisteValorSelecionado having built the table. The strategy chooses between
        /// the control's live value and the ValorConsulta saved in the screen state.
        /// </summary>
        private string ObtenhaValorParaPesquisa(ISBControle comp, System.Collections.Specialized.HybridDictionary dicControles)
        {
            if (_dicValoresControles[((Control)comp).GetType().FullName].EhParaProcurarNoControle(comp, dicControles))
                return _dicValoresControles[comp.GetType().FullName].ObtenhaValorParaConsulta(comp);
            return (dicControles[comp.ID] as ObjetoEstadoDoComponente).ValorConsulta;
        }

        /// <summary>
        /// Unlike the other lookups, this returns null for an unregistered control type instead of
        /// throwing.
        /// </summary>
        public object ObtenhaValorParaPersistirEstado(ISBControle comp)
        {
            if (_dicValoresControles == null)
                InicializeDicionarioValoresControles();


            return _dicValoresControles.ContainsKey(comp.GetType().FullName) ? _dicValoresControles[comp.GetType().FullName].ObtenhaValorParaPersistirEstado(comp) : null;
        }

        private void RestaureEstadoComponente(ISBControle comp, object valor)
        {
            if (_dicValoresControles == null)
                InicializeDicionarioValoresControles();

            _dicValoresControles[comp.GetType().FullName].RestaureEstadoComponente(comp, valor);
        }

        private void InicializeDicionarioValoresControles()
        {
            // Keys are full type names, so a subclass of a registered control is not found.
            _dicValoresControles = new Dictionary<string, EstrategiaValoresControles>();
            _dicValoresControles.Add(typeof(SbComboBox).FullName, new EstrategiaComboBox());
            _dicValoresControles.Add(typeof(SbTextEdit).FullName, new EstrategiaTextBox());
            _dicValoresControles.Add(typeof(SbDateEdit).FullName, new EstrategiaDataEditor());
        }

        /// <summary>
        /// Enter calls the same selection path as a grid click.
        /// </summary>
        private void gridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('\r'))
                SelecaoEfetuada();
        }

        private void btnPesquisar_Click(object sender, EventArgs e)
        {
        }
        #endregion Eventos
        #region Nested type: EstrategiaParaObtencaoDeDados

        /// <summary>
        /// Index positions into the params array. RealizePesquisa passes, in this order, the
        /// action, the values keyed by control ID, the column list, the filter expressions, the
        /// limit 50 and the composite filters.
        /// </summary>
        public abstract class EstrategiaParaObtencaoDeDados
        {
            public const int ACAO = 0;
            public const int VALORES_DOS_PARAMETROS = 1;
            public const int LISTA_COLUNAS_PESQUISA = 2;
            public const int FILTROS = 3;
            public const int QTDE_PARA_RETORNO = 4;
            public const int FILTROS_COMPOSTOS = 5;

            public ITela _tela;
            public abstract IList ObtenhaFonteDeDados(params object[] parametros);
        }

        #endregion Nested type: EstrategiaParaObtencaoDeDados
        #region Nested type: EstrategiaFonteDeDadosPadrao
        public class EstrategiaFonteDeDadosPadrao : EstrategiaParaObtencaoDeDados
        {

            /// <summary>
            /// Resolves the search facade named by the action. It passes the action's metadata,
            /// ordering and base filters together with the dialog's filters, values, columns, limit
            /// and composite filters.
            /// </summary>
            public override IList ObtenhaFonteDeDados(params object[] parametros)
            {
                var acao = parametros[ACAO] as AcaoPesquisaAbstrata;
                var fachadaPesquisa = CriadorServicoPesquisa.ObtenhaInstancia().ObtenhaServicoPesquisa(acao.FachadaPesquisa);
                var valores = parametros[VALORES_DOS_PARAMETROS] as IDictionary<string, object>;
                // A cast: under Mono 'as' gives null for the facade's remoting proxy.
                var ret = ((FachadaAbstrataPesquisa)fachadaPesquisa).ObtenhaObjetos(
                    acao.ObtenhaMetadado(),
                    acao.ObtenhaOrdenador(),
                    acao.ObtenhaFiltrosBase(),
                    parametros[FILTROS] as IList<string>,
                    ObtenhaValores(valores),
                    parametros[LISTA_COLUNAS_PESQUISA] as IList<string>,
                    (int)parametros[QTDE_PARA_RETORNO],
                    parametros[FILTROS_COMPOSTOS] as IList<ObjetoRetorno>);
                return ret as IList;
            }

            /// <summary>
            /// The control IDs are dropped, and only the values are passed, in the dictionary's
            /// enumeration order.
            /// </summary>
            private IList ObtenhaValores(IDictionary<string, object> dic)
            {
                IList ret = new ArrayList();
                foreach (var obj in dic.Values)
                    ret.Add(obj);
                return ret;
            }
        }

        #endregion Nested type: EstrategiaFonteDeDadosPadrao
        #region Nested type: EstrategiaFonteDeDadosEspecifica

        public class EstrategiaFonteDeDadosEspecifica : EstrategiaParaObtencaoDeDados
        {
            /// <summary>
            /// Uses only the action and the value dictionary. The columns, filter expressions,
            /// limit and composite filters are ignored.
            /// </summary>
            public override IList ObtenhaFonteDeDados(params object[] parametros)
            {
                var acao = parametros[ACAO] as AcaoPesquisaAbstrata;
                acao.ObtenhaFonteDeDadosAcaoPesquisa().RecebaParametros(parametros[VALORES_DOS_PARAMETROS] as IDictionary<string, object>);
                return acao.ObtenhaFonteDeDadosAcaoPesquisa().ObtenhaFonteDeDados();
            }
        }

        #endregion Nested type: EstrategiaFonteDeDadosEspecifica
    }
}
