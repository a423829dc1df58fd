/*
 * Binds a business object to screen controls, validates it against a rule object and drives the
 * screen operations for screen controllers built on this base. Construction gets a presentation
 * manager (web or Windows) for the screen from the factory, and every control lookup goes through
 * that manager. _ObjetoParaBind is shared state: ValidarRegras and the two bind methods set it
 * before VerificarRegras, FacaBindTela or FacaBindObjeto read it. Default controllers register
 * with the search manager. CrieProxy wraps a controller in a transparent remoting proxy that
 * forwards each call to the real instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Web.UI.WebControls;
using JalteTia.Apresentacao.Criadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Pesquisa;
using JalteTia.Apresentacao.Pesquisa.Interfaces;
using JalteTia.Apresentacao.Web.Gerenciador;
using JalteTia.Apresentacao.Win.Controles;
using JalteTia.DominioProblema.Interfaces;
using JalteTia.DominioProblema.LigacaoObjetos;
using JalteTia.DominioProblema.Regras;

namespace JalteTia.Apresentacao
{
    /// <summary>
    /// Controlador abstrato de apresentação
    /// </summary>
    public abstract class ControladorAbstratoApresentacao : MarshalByRefObject, IControladorAbstratoApresentacao, IOperacoesTela, IOperacoesBasicas
    {
        /// <summary>
        /// Created in Incialize from _tela; all control listing and lookup in this class depends on
        /// it.
        /// </summary>
        private IGerenciadorApresentacao _GerenciadorUI;
        /// <summary>
        /// Object currently being validated or bound; each call to ValidarRegras,
        /// FacaBindTelaParaObjeto or FacaBindObjetoParaTela overwrites it.
        /// </summary>
        private object _ObjetoParaBind;
        protected ITela _tela;
        private List<ISBControle> _listaPesquisadores;
        private GerenciadorPesquisa _gerenciadorComponentesPesquisa;
        private bool _EhControladorPadrao;

        internal bool EhControladorPadrao
        {
            get { return _EhControladorPadrao; }
            set { _EhControladorPadrao = value; }
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="tela">Tela</param>
        public ControladorAbstratoApresentacao(ITela tela)
        {
            _tela = tela;
            // The one-argument constructor always treats the controller as the default controller.
            Incialize(true);
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="tela">Tela</param>
        /// <param name="EhControladorPadrao">Indica se é o controlador padrão</param>
        public ControladorAbstratoApresentacao(ITela tela, bool EhControladorPadrao)
        {
            _tela = tela;
            Incialize(EhControladorPadrao);
        }

        private void Incialize(bool EhControladorPadrao)
        {
            // Set before InicializeGerenciadorPesquisa runs, because that method checks the
            // EhControladorPadrao property and not the parameter.
            _EhControladorPadrao = EhControladorPadrao;
            _GerenciadorUI = CriadorGerenciadorApresentacao.ObtenhaInstancia().CrieTela(_tela);

            if (EhControladorPadrao)
                InicializeGerenciadorPesquisa();

            // On a web postback, a default controller only reloads the search components, and the
            // method returns before CarregueGlobalizacaoUI.
            if (_GerenciadorUI is GerenciadorApresentacaoWeb)
            {
                GerenciadorApresentacaoWeb gerenciadorWeb = (GerenciadorApresentacaoWeb)_GerenciadorUI;
                if (gerenciadorWeb.EhPostBack())
                {
                    if (EhControladorPadrao)
                        GerenciadorPesquisa.CarregueComponentesSearch();
                    return;
                }
            }

            // Reached for Windows screens and for web requests that are not postbacks; the called
            // method has an empty body.
            CarregueGlobalizacaoUI();
        }

        private void InicializeGerenciadorPesquisa()
        {
            // The controller is registered under the screen type's namespace-qualified name, so
            // each screen type maps to its own default controller.
            if (EhControladorPadrao)
                GerenciadorPesquisa.AdicioneControladorPadrao(this, _tela.GetType().FullName);
        }

        /// <summary>
        /// Obtém os controles da tela do tipo informado.
        /// </summary>
        /// <param name="tela">Tela</param>
        /// <param name="tipo">Tipo</param>
        /// <returns>Lista de controles</returns>
        public static List<ISBControle> ObtenhaControles(ITela tela, Type tipo)
        {
            // Static, so it builds a new manager for the given screen instead of using the
            // instance manager.
            IGerenciadorApresentacao gerenciador = CriadorGerenciadorApresentacao.ObtenhaInstancia().CrieTela(tela);

            if (gerenciador is IGerenciadorApresentacaoWin)
            {
                // Each listed element is cast to ISBControle, so an element of another type throws
                // InvalidCastException.
                return ((IEnumerable)(gerenciador as IGerenciadorApresentacaoWin).ListaControles(tipo)).Cast<ISBControle>().ToList();
            }
            else
            {
                return ((IEnumerable)(gerenciador as IGerenciadorApresentacaoWeb).ListaControles(tipo)).Cast<ISBControle>().ToList();
            }
        }

        /// <summary>
        /// Returns true when no rule object exists for the object or when every checked rule
        /// property is true.
        /// </summary>
        protected bool ValidarRegras(object objeto)
        {
            _ObjetoParaBind = objeto;
            return VerificarRegras();
        }

        /// <summary>
        /// Groups IConsistencia controls by MetodoValidador, skipping null or empty names; two
        /// controls naming "NomeValido" give one key holding both controls.
        /// </summary>
        private Dictionary<string, List<ISBControle>> ObtenhaDicionarioControlesConsistencia()
        {
            Dictionary<string, List<ISBControle>> dicionario = new Dictionary<string, List<ISBControle>>();

            foreach (ISBControle controle in _GerenciadorUI.ListaControles(typeof(IConsistencia)))
            {
                string metodoValidador = ((IConsistencia)controle).MetodoValidador;
                if (metodoValidador != string.Empty && metodoValidador != null)
                {
                    if (dicionario.ContainsKey(metodoValidador))
                    {
                        dicionario[metodoValidador].Add(controle);
                    }
                    else
                    {
                        List<ISBControle> lista = new List<ISBControle>();
                        lista.Add(controle);
                        dicionario.Add(metodoValidador, lista);
                    }
                }
            }

            return dicionario;
        }

        /// <summary>
        /// Each public bool property of the rule object acts as a validator, but a property is read
        /// only when some consistency control names it. For example, NomeValido=false and
        /// CpfValido=true, both with controls, count one inconsistency: the method returns false,
        /// marks the NomeValido controls with the rule's index and clears the CpfValido controls.
        /// Properties that no control names are never read and do not affect the result.
        /// </summary>
        private bool VerificarRegras()
        {
            int quantidadeInconsistencias = 0;
            object objetoRegra = GerenciadorRegras.ObtenhaObjetoDeRegra(_ObjetoParaBind);

            if (objetoRegra == null)
                return true;

            Dictionary<string, PropertyInfo> propriedades = ObtenhaPropriedades(objetoRegra);
            ((IObjetoRegra)objetoRegra).RecebaObjetoNegocio(_ObjetoParaBind);
            Dictionary<string, List<ISBControle>> controlesConsistencia = ObtenhaDicionarioControlesConsistencia();

            foreach (string nomePropriedade in propriedades.Keys)
            {
                List<ISBControle> controles;
                controlesConsistencia.TryGetValue(nomePropriedade, out controles);
                if (controles != null)
                {
                    bool valido = (bool)propriedades[nomePropriedade].GetValue(objetoRegra, null);
                    if (!valido)
                        quantidadeInconsistencias++;

                    foreach (ISBControle controle in controlesConsistencia[nomePropriedade])
                    {
                        ((IConsistencia)controle).EhInconsistente = !valido;
                        if (!valido)
                            ((IConsistencia)controle).IndiceInconsistencia = ((IObjetoRegra)objetoRegra).ObtenhaIndiceInconsistencia();
                    }
                }
            }

            return quantidadeInconsistencias == 0;
        }

        /// <summary>
        /// Keeps only properties whose type name is "Boolean", so bool? properties (type name
        /// Nullable`1) are left out.
        /// </summary>
        private Dictionary<string, PropertyInfo> ObtenhaPropriedades(object Objeto)
        {
            Dictionary<string, PropertyInfo> propriedades = new Dictionary<string, PropertyInfo>();

            foreach (PropertyInfo propriedade in Objeto.GetType().GetProperties())
            {
                if (propriedade.PropertyType.Name.Equals("Boolean"))
                    propriedades.Add(propriedade.Name, propriedade);
            }

            return propriedades;
        }

        protected void TorneControlesConsistentes()
        {
            foreach (IConsistencia controle in _GerenciadorUI.ListaControles(typeof(IConsistencia)))
            {
                controle.EhInconsistente = false;
            }
        }

        /// <summary>
        /// Only SbTextEdit controls are cleared; other control types keep their values.
        /// </summary>
        protected void LimpeControles()
        {
            foreach (SbTextEdit controle in _GerenciadorUI.ListaControles(typeof(SbTextEdit)))
            {
                controle.Valor = string.Empty;
            }
        }

        /// <summary>
        /// Clears every consistency mark first. Then each required control whose controlled
        /// component has an empty Valor is marked with index "-1". On web screens, the sections
        /// holding flagged controls are expanded.
        /// </summary>
        protected bool VerificarPreenchimentoControles()
        {
            IList<object> controlesInconsistentes = new List<object>();
            bool preenchido = true;

            foreach (IConsistencia controle in _GerenciadorUI.ListaControles(typeof(IConsistencia)))
            {
                controle.EhInconsistente = false;
                if (controle.EhObrigatorio && ValideComponenteInconsistencia(controle).Valor == string.Empty)
                {
                    preenchido = false;
                    controle.EhInconsistente = true;
                    controle.IndiceInconsistencia = "-1";
                    controlesInconsistentes.Add(controle);
                }
            }

            if (_GerenciadorUI is GerenciadorApresentacaoWeb && controlesInconsistentes.Count > 0)
                ((GerenciadorApresentacaoWeb)_GerenciadorUI).ExpandaSecoesControles(controlesInconsistentes);

            return preenchido;
        }

        /// <summary>
        /// Resolves the control named by IDComponenteControlado and throws ApplicationException
        /// when the ID is empty or no control matches it.
        /// </summary>
        private ISBControle ValideComponenteInconsistencia(IConsistencia componente)
        {
            ISBControle controle = _GerenciadorUI.ObterControle(componente.IDComponenteControlado);

            if (string.IsNullOrEmpty(componente.IDComponenteControlado))
                throw new ApplicationException("O componente de inconsistência " + ((WebControl)componente).ID + " deve conter um ID do controle que vai gerenciar");

            if (controle == null)
                throw new ApplicationException("O componente " + componente.IDComponenteControlado + " não existe para ser controlado pelo componente de inconsistência " + ((WebControl)componente).ID);

            return controle;
        }

        protected ISBControle ObtenhaComponente(string IDControle)
        {
            return _GerenciadorUI.ObterControle(IDControle);
        }

        private void CarregueGlobalizacaoUI()
        {
        }

        /// <summary>
        /// Copies each bindable control's Valor into the bound object's property path named by
        /// ItemLigavel; controls whose ItemLigavel equals string.Empty are skipped.
        /// </summary>
        protected void FacaBindTelaParaObjeto(object objeto)
        {
            _ObjetoParaBind = objeto;

            foreach (IComponenteLigavel componente in _GerenciadorUI.ListaControles(typeof(IComponenteLigavel)))
            {
                if (componente.ItemLigavel != string.Empty)
                {
                    FacaBindObjeto(componente);
                }
            }
        }

        /// <summary>
        /// Reverse direction: reads each property path from the bound object into the matching
        /// control's Valor.
        /// </summary>
        protected void FacaBindObjetoParaTela(object objeto)
        {
            _ObjetoParaBind = objeto;

            foreach (IComponenteLigavel componente in _GerenciadorUI.ListaControles(typeof(IComponenteLigavel)))
            {
                if (componente.ItemLigavel != string.Empty)
                {
                    FacaBindTela(componente);
                }
            }
        }

        private void FacaBindTela(IComponenteLigavel componente)
        {
            try
            {
                ((ISBControle)componente).Valor = LigadorObjeto.ObtenhaValorDaPropriedade(_ObjetoParaBind, componente.ItemLigavel);
            }
            catch (Exception ex)
            {
                // Any binding failure is rethrown as ApplicationException naming the object and
                // path, with the original exception kept as inner.
                throw new ApplicationException("Ocorreu um erro ao Ligar a propriedade " + _ObjetoParaBind + "." + componente.ItemLigavel + " ao Componente de Tela.", ex);
            }
        }

        private void FacaBindObjeto(IComponenteLigavel componente)
        {
            try
            {
                LigadorObjeto.SetValorParaPropriedade(_ObjetoParaBind, componente.ItemLigavel, ((ISBControle)componente).Valor);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Ocorreu um erro ao Ligar a propriedade " + _ObjetoParaBind + "." + componente.ItemLigavel + " ao Componente de Tela.", ex);
            }
        }

        /// <summary>
        /// Novo and Excluir clear the text edits; the other operations below are empty hooks for
        /// subclasses to override.
        /// </summary>
        public virtual void Novo()
        {
            LimpeControles();
        }

        public virtual void Editar()
        {
        }

        public virtual void Alterar()
        {
        }

        public virtual void Excluir()
        {
            LimpeControles();
        }

        public virtual void Cancelar()
        {
        }

        public virtual void Pesquisar()
        {
        }

        public virtual void Salvar()
        {
        }

        public virtual void Imprimir()
        {
        }

        public virtual void AlterarCondicaoEdicao(bool valor)
        {
        }

        public virtual void AtribuaValorMaximo(int valor)
        {
        }

        public virtual void AtualizeContagemAtual(int valor)
        {
        }

        public virtual void AtualzeMensagem(string mensagem)
        {
        }

        /// <summary>
        /// Cria um proxy transparente para o controlador.
        /// </summary>
        /// <param name="obj">Controlador</param>
        /// <returns>Proxy do controlador</returns>
        public IControladorAbstratoApresentacao CrieProxy(ControladorAbstratoApresentacao obj)
        {
            // A controller that is already a transparent proxy is returned unchanged, so proxies
            // are never nested.
            if (RemotingServices.IsTransparentProxy(obj))
                return obj;

            // Wraps the obj argument, not this, and builds a new proxy on each call.
            ProxyControlador proxy = new ProxyControlador(obj);
            return (IControladorAbstratoApresentacao)proxy.GetTransparentProxy();
        }

        /// <summary>
        /// Proxy do controlador
        /// </summary>
        public class ProxyControlador : RealProxy
        {
            private readonly ControladorAbstratoApresentacao _alvo;

            /// <summary>
            /// The proxy takes the target's concrete type, so the transparent proxy can be cast to
            /// that class and to its interfaces.
            /// </summary>
            public ProxyControlador(ControladorAbstratoApresentacao obj)
                : base(obj.GetType())
            {
                _alvo = obj;
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage chamada = (IMethodCallMessage)msg;
                // Runs the call on the target and returns its result message, adding no behavior
                // of its own.
                return RemotingServices.ExecuteMessage(_alvo, chamada);
            }
        }
    }
}
