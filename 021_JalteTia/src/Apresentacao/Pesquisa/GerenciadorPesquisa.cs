/*
 * Coordinates search popups through static state shared by every screen. An owner screen's type
 * full name maps in DicionarioChaves to a key shaped owner + '$' + searcher ID, and that key
 * selects an ObjetoSearch whose stack holds the nested search actions, with the top one shown.
 * Carregue displays the top action in one shared search form. FecheJanela and
 * ObtenhaObjetoSelecionado pop it, and VerifiqueLimpezaPilha closes the form and drops both
 * entries once the stack is empty. Component values are also saved into per-screen stacks, and
 * VerifiqueSelecaoObjeto passes a selected object to a controller method by reflection.
 */
using System;
using System.Windows.Forms;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win.Controles;
using System.Reflection;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace JalteTia.Apresentacao.Pesquisa
{
    [Serializable]
    public class GerenciadorPesquisa
    {
        /// <summary>
        /// One search form shared by all keys, created on first use in Carregue and reused
        /// afterwards.
        /// </summary>
        private static ITelaPesquisa _telaPesquisa;
        private static IList<IPainelPesquisa> _paineis = new List<IPainelPesquisa>();
        /// <summary>
        /// Maps an owner screen's type full name to its active search key, for example
        /// "App.TelaCliente" to "App.TelaCliente$pesqCidade".
        /// </summary>
        static IDictionary<string, string> DicionarioChaves = new Dictionary<string, string>();
        static IDictionary<string, ObjetoSearch> DicionarioAcoesPagina = new Dictionary<string, ObjetoSearch>();
        static IDictionary<string, IControladorAbstratoApresentacao> DicionarioControladorPadrao = new Dictionary<string, IControladorAbstratoApresentacao>();
        static IDictionary<string, IControladorAbstratoApresentacao> DicionarioControladorSearch = new Dictionary<string, IControladorAbstratoApresentacao>();
        /// <summary>
        /// Keyed by ObtenhaChaveEstadoTela; each save pushes a new snapshot, and readers only look
        /// at the top one.
        /// </summary>
        static IDictionary<string, Stack<HybridDictionary>> DicionarioEstadoTela = new Dictionary<string, Stack<HybridDictionary>>();

        private static AcaoPesquisaAbstrata _acao;

        public static AcaoPesquisaAbstrata AcaoAtual
        {
            // A non-empty dictionary does not mean the current owner has an entry, so the key
            // returned by ObtenhaChave is looked up before the indexer is used.
            get { return DicionarioAcoesPagina.ContainsKey(ObtenhaChave()) ?  DicionarioAcoesPagina[ObtenhaChave()].Pilha.Peek() : null; }
        }

        private static IPainelPesquisa _container;

        public static IPainelPesquisa Container
        {
            // Resolves the panel from the current owner's search entry, and is null when that
            // owner has no entry.
            get { return DicionarioAcoesPagina.ContainsKey(ObtenhaChave()) ? DicionarioAcoesPagina[ObtenhaChave()].Container : null ; }
            set { _container = value; }
        }

        /// <summary>
        /// Guarda o estado dos componentes que ja foram apresentados na tela para recarregar o mesmo estado
        /// </summary>
        public static void PersistaEstadoPainel()
        {
            // Saves a snapshot of every panel control that has a value. A control whose earlier
            // state was flagged ControleComAcaoRelacionada keeps its old query value. Example: A
            // shows "10" and was flagged with query "7", and B is null. The new snapshot is {A:
            // display "10", query "7", flagged}, and B is left out.
            if (Container != null)
            {
                HybridDictionary novoDicionarioEstadosComponentes = new HybridDictionary();
                ObjetoEstadoDoComponente objetoEstadoComponente;

                // Read before the new snapshot is pushed, so it is the previous top for the same
                // owner and action.
                HybridDictionary dicionarioAntigo = ObtenhaEstadoDaTela(ObtenhaChaveEstadoTela());
                foreach (ISBControle item in Container.ObtenhaControles())
                {
                    string chave = item.ID;

                    object valorExibicao = _telaPesquisa.ObtenhaValorParaPersistirEstado(item);
                    // The query value starts equal to the displayed value and changes only through
                    // the flagged-state branch below.
                    object valorConsulta = valorExibicao;  


                    if (valorExibicao != null)
                    {
                        objetoEstadoComponente = new ObjetoEstadoDoComponente(valorExibicao.ToString(), valorConsulta.ToString(), false);

                        if (dicionarioAntigo != null)
                        {
                            if (dicionarioAntigo.Contains(item.ID))
                            {
                                if ((dicionarioAntigo[item.ID] as ObjetoEstadoDoComponente).ControleComAcaoRelacionada)
                                {
                                    objetoEstadoComponente.ValorConsulta = (dicionarioAntigo[item.ID] as ObjetoEstadoDoComponente).ValorConsulta;
                                    objetoEstadoComponente.ControleComAcaoRelacionada = true;
                                }
                            }
                        }

                        novoDicionarioEstadosComponentes.Add(chave, objetoEstadoComponente);
                    }
                }

                // An empty snapshot is not pushed, because ObtenhaEstadoDaTela peeks the top and
                // would otherwise return it instead of the last useful state.
                if (novoDicionarioEstadosComponentes.Count > 0)
                    PersistaEstadoTela(ObtenhaChaveEstadoTela(), novoDicionarioEstadosComponentes);
            }
        }

        /// <summary>
        /// Adiciona o estado da tela ao dicionario
        /// </summary>
        /// <param name="chave">Nome da tela com o nome do overview concatenado</param>
        /// <param name="dicionario">Dicionario de Estado do componentes que estavam na tela</param>
        public static void PersistaEstadoTela(string chave, HybridDictionary dicionario)
        {
            // The stack for a key is created on its first save, and later saves push on top of it.
            if (DicionarioEstadoTela.ContainsKey(chave))
                DicionarioEstadoTela[chave].Push(dicionario);
            else
            {
                Stack<HybridDictionary> stackDicionario = new Stack<HybridDictionary>();
                stackDicionario.Push(dicionario);
                DicionarioEstadoTela.Add(chave, stackDicionario);
            }
        }
        
        public static HybridDictionary ObtenhaEstadoDaTela(string chave)
        {
            // Peeks without popping, so repeated reads return the same snapshot until another one
            // is pushed or the key is removed.
            if (DicionarioEstadoTela.ContainsKey(chave))
                return DicionarioEstadoTela[chave].Peek();

            return null;
        }

        public static void ExcluaEstadoDaTela(string chave)
        {
            // Drops the whole stack for the key, not just the top snapshot.
            if (DicionarioEstadoTela.ContainsKey(chave))
                DicionarioEstadoTela.Remove(chave);
        }

        public static void AdicioneEstadoComponente(string chaveEstadoTela, string chaveComponente, ObjetoEstadoDoComponente objEstadoComponente)
        {
            // Writes into the top snapshot, replacing any state already stored for that component.
            // With no stack yet, it starts one holding just this component.
            if (DicionarioEstadoTela.ContainsKey(chaveEstadoTela))
                DicionarioEstadoTela[chaveEstadoTela].Peek()[chaveComponente] = objEstadoComponente;
            else
            {
                HybridDictionary novoDicionario = new HybridDictionary();
                novoDicionario.Add(chaveComponente, objEstadoComponente);
                PersistaEstadoTela(chaveEstadoTela, novoDicionario);
            }
        }

        public static void RemovaEstadoComponente(string chaveEstadoTela, string chaveComponente)
        {
            // Only the top snapshot is changed, and nothing happens if the screen key has no
            // stack.
            if (DicionarioEstadoTela.ContainsKey(chaveEstadoTela))
                DicionarioEstadoTela[chaveEstadoTela].Peek().Remove(chaveComponente);
        }

        private bool ExisteControlador(SbPesquisador pesquisador)
        {
            return pesquisador.Controlador != null;
        }

        /// <summary>
        /// A controller registered for the exact search key wins. Otherwise the default controller
        /// for the owner is used, taken from the part before '$': "App.TelaCliente$pesqCidade"
        /// falls back to "App.TelaCliente". If neither is registered, the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public static IControladorAbstratoApresentacao ObtenhaControlador(string chave)
        {
            if (DicionarioControladorSearch.ContainsKey(chave))
            {
                return DicionarioControladorSearch[chave];
            }
            return DicionarioControladorPadrao[chave.Split('$')[0]];
        }

        /// <summary>
        /// Pairs a controller with the name of one of its methods.
        /// </summary>
        public class ObjetoChaveTela
        {
            private string _MetodoControlador;

            public ObjetoChaveTela(IControladorAbstratoApresentacao controlador, string MetodoControlador)
            {
                _Controlador = controlador;
                _MetodoControlador = MetodoControlador;
            }

            public string MetodoControlador
            {
                get { return _MetodoControlador; }
                set { _MetodoControlador = value; }
            }

            IControladorAbstratoApresentacao _Controlador;

            public IControladorAbstratoApresentacao Controlador
            {
                get { return _Controlador; }
                set { _Controlador = value; }
            }

        }
        
        private static ITela _owner;

        /// <summary>
        /// The current screen. Every key lookup in this class goes through its type full name, so
        /// it must be set before those lookups mean anything.
        /// </summary>
        public static ITela Owner
        {
            get { return GerenciadorPesquisa._owner; }
            set { GerenciadorPesquisa._owner = value; }
        }


        /// <summary>
        /// Carrega todos os componentes de search presentes na tela, afim de que se encontrado alguma relação com a tela anterior 
        /// seja feito a abertura da mesma.
        /// </summary>
        public static void CarregueComponentesSearch()
        {
            // For each searcher on the owner whose key still has actions stacked, makes that key
            // current for the owner and redisplays its top action. Each control is cast to
            // SbPesquisador, so any other control type returned here throws.
            ITela tela = Owner;
            List<ISBControle> controles = ControladorAbstratoApresentacao.ObtenhaControles(tela, typeof(ISbPesquisador));
            foreach (ISBControle item in controles)
            {
                SbPesquisador pesquisador = (SbPesquisador)item;
                string chave = pesquisador.ObtenhaChave();
                if (ExistePilha(chave))
                {
                    DicionarioChaves[tela.GetType().FullName] = chave;
                    Carregue(ObtenhaChave());
                }
            }
        }


        /// <summary>
        /// Método para limpar o dicionario afim de que depois de ter chegado ao controlador de origem, 
        /// não fique referenciado no dicionario.
        /// </summary>
        public static void LimpeChave(string chave)
        {
            // Strips the "$ID" suffix to get back the owner name used as the DicionarioChaves key.
            DicionarioChaves.Remove(chave.Split('$')[0]);
        }
        /// <summary>
        /// Obtém a chave correspondente a uma dada tela. Procura a chave no dicionário de acões, pelo fullname da tela
        /// </summary>
        /// <returns>Chave do objeto dado tela, ou blank caso não encontre</returns>
        public static string ObtenhaChave()
        {
            // Returns an empty string when there is no owner or the owner has no registered
            // search.
            if (Owner == null)
            {
                return string.Empty;
            }
            string fullName = Owner.GetType().FullName;
            if (!DicionarioChaves.ContainsKey(fullName))
                return "";
            return DicionarioChaves[fullName];
        }

        public static string ObtenhaChaveEstadoTela()
        {
            // Concatenates the two type names with no separator, for example "App.TelaCliente" +
            // "App.AcaoPesquisaCidade". It is empty when either the owner or the current action is
            // missing.
            return Owner != null && AcaoAtual != null ? Owner.GetType().FullName + AcaoAtual.GetType().FullName : "" ;
        }

        public static string ObtenhaChaveInicial(ITela tela, SbPesquisador pesquisador)
        {
            string ownerName = tela.GetType().FullName;
            string keyPopup = ownerName + "$" +  pesquisador.ID;
            // Add throws ArgumentException if this owner is already registered, so LimpeChave must
            // run before the same screen opens another search.
            DicionarioChaves.Add(ownerName, keyPopup);
            return keyPopup;
        }

        internal static void AdicioneNoDicionario(string chave, ObjetoSearch objSeach)
        {
            // Add throws if the key already has an entry.
            DicionarioAcoesPagina.Add(chave, objSeach);
        }

        internal static ObjetoSearch ObtenhaNoDicionario(string chave)
        {
            // The indexer throws KeyNotFoundException for an unregistered key.
            return DicionarioAcoesPagina[chave ];
        }

        internal static void VerifiqueLimpezaPilha(string chave)
        {
            // Once the last action is gone, the panel is removed from the shared form and the form
            // is closed. Then the entry and the owner's key are dropped. The container is read
            // before the entry is removed.
            if (DicionarioAcoesPagina[chave].Pilha.Count == 0)
            {
                IPainelPesquisa pesquisa = DicionarioAcoesPagina[chave].Container;
                _telaPesquisa.RemoveControle(pesquisa);
                _telaPesquisa.Fechar();
                DicionarioAcoesPagina.Remove(chave);
                LimpeChave(chave);
            }
        }

        /// <summary>
        /// Fecha a janela instanciada e volta para a anterior caso a pilha da Janela atual seja maior que zero.
        /// </summary>
        public static void FecheJanela(string chave)
        {
            // Pop throws InvalidOperationException on an empty stack. If an outer action remains,
            // it is shown again; otherwise cleanup runs.
            DicionarioAcoesPagina[chave].Pilha.Pop();

            if (DicionarioAcoesPagina[chave].Pilha.Count != 0)
            {
                Carregue(chave);
            }
            else { VerifiqueLimpezaPilha(chave); }
        }

        public static void Carregue(string chave)
        {
            if (ExistePilha(chave))
            {
                IPainelPesquisa _painelPesquisa = DicionarioAcoesPagina[chave].Container;
                // Clears the panel, then reuses or creates the form and links it to the owner and
                // the panel.
                _painelPesquisa.Limpar();
                _telaPesquisa = _telaPesquisa ?? new FormPesquisa();
                _telaPesquisa.Tela = Owner;
                _painelPesquisa.Owner = _telaPesquisa;
                _telaPesquisa.AdicionePainelPesquisa(_painelPesquisa);
                // The action must get the form before MonteTela, which calls InicializeTela and
                // the field setup on that form.
                ObtenhaAcao(chave).Tela = _telaPesquisa;
                ObtenhaAcao(chave).MonteTela();
                _telaPesquisa.Apresentar();
            }
        }

        #region Métodos da Sessão

        private static bool ExisteObjetoNaSessao()
        {
            if (!SessaoPesquisa.EstahVazia())
                return ObtenhaObjetoDaSessao() != null;

            return false;
        }

        private static ObjetoSearch ObtenhaObjetoDaSessao()
        {
            // Reads the pending search result stored in the session under a fixed key.
            return SessaoPesquisa.ObtenhaItem("@@$$_KEY_OBJETO_ATUAL_PESQUISA__");
        }

        public static void VerifiqueSelecaoObjeto()
        {
            // Refreshes the search to the live control, then reads the return method and the
            // selection. The session item is removed before the controller method is called, so
            // the result is consumed even if that call throws. The method is invoked by name with
            // the selected object as its only argument.
            if (ExisteObjetoNaSessao())
            {
                ObjetoSearch objeto = ObtenhaObjetoDaSessao();
                AtualizeControlador(ref objeto);

                string metodoControlador = objeto.Search.MetodoRetornoControlador;
                object ObjetoSelecionado = objeto.ObjRetorno.ObjetoSelecionado;

                SessaoPesquisa.RemoverItem("@@$$_KEY_OBJETO_ATUAL_PESQUISA__");

                IControladorAbstratoApresentacao controlador = ObtenhaControlador(objeto.Search.ObtenhaChave());
                controlador.GetType().InvokeMember(metodoControlador, BindingFlags.InvokeMethod,
                    Type.DefaultBinder, controlador, new object[] { ObjetoSelecionado });
            }
        }

        private static void AtualizeControlador(ref ObjetoSearch objSearch)
        {
            List<ISBControle> controles = ControladorAbstratoApresentacao.ObtenhaControles(Owner, typeof(ISbPesquisador));
            // Each control is cast to SbPesquisador. If no ID matches, the stored Search is left
            // unchanged.
            foreach (SbPesquisador item in controles)
            {
                if (item.ID == objSearch.Search.ID)
                {
                    objSearch.Search = item;
                    break;
                }
            }
        }

        #endregion
  
        /// <summary>
        /// Retorna se o search deve voltar para a tela anterior
        /// </summary>
        public static bool EhParaVoltarParaControlador(ITela tela)
        {
            //Se a pilha desse determinado search estiver vazia então deve retorna para o controlador.
            return !ExistePilha(ObtenhaChave());
        }

        internal static bool ExistePilha(string chave)
        {
            ObjetoSearch obj;
            // True only when an entry exists and its stack still holds an action.
            DicionarioAcoesPagina.TryGetValue(chave, out obj);
            if (obj != null)
                return obj.Pilha.Count != 0;
            return false;
        }

        internal static AcaoPesquisaAbstrata ObtenhaAcao(string chave)
        {
            // Peek throws if the key's stack is empty.
            return ObtenhaNoDicionario(chave).Pilha.Peek();
        }

        public static void RecebaObjetoAtual(ObjetoRetorno Objeto, ITela tela)
        {
            // Stores the return object on the current owner's entry, and does nothing when the
            // owner has none.
            if (DicionarioAcoesPagina.ContainsKey(ObtenhaChave()))
            {
                DicionarioAcoesPagina[ObtenhaChave()].ObjRetorno = Objeto;
            }
        }

        public static bool ExisteObjetoSelecionado(ITela tela)
        {
            return DicionarioAcoesPagina.ContainsKey(ObtenhaChave()) &&
                DicionarioAcoesPagina[ObtenhaChave()].ObjRetorno != null;
        }

        public static ObjetoSearch ObtenhaObjetoSelecionado(ITela tela)
        {
            string chave = ObtenhaChave();
            if (DicionarioAcoesPagina.ContainsKey(chave))
            {
                ObjetoSearch objSearch = DicionarioAcoesPagina[chave];
                // Pops the top action and may remove the entry from the dictionary, but the
                // returned object still carries its ObjRetorno.
                DicionarioAcoesPagina[chave].Pilha.Pop();
                VerifiqueLimpezaPilha(chave);
                return objSearch;
            }
            else return null;
        }


        internal static void AdicioneControlador(IControladorAbstratoApresentacao valor, string chave)
        {//Adiciona no dicionario o controlador pertencente pela chave

            // The indexer overwrites, so registering a key again replaces its controller.
            DicionarioControladorSearch[chave] = valor;
        }

        internal static void AdicioneControladorPadrao(ControladorAbstratoApresentacao controlador, string chave)
        {
            // Keyed by the owner name that ObtenhaControlador falls back to.
            DicionarioControladorPadrao[chave] = (IControladorAbstratoApresentacao)controlador;
        }
    }
}
