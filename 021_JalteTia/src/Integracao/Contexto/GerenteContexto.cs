/*
 * Shared singleton that tracks contextualized modules and the connection identifiers each one may
 * use. Registering a module by name, type or instance adds it to the application context and
 * indexes it here. The new module is seeded with the general and main connections and becomes the
 * current session module. The current module lives in the web session when there is one and always
 * in the CallContext; connection lookups read that module's list and pick the active identifier,
 * or else the default one. Registration, lookup and ModuloSessao take one re-entrant lock, so
 * nested calls on the same thread do not block; the connection-list methods take none.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using JalteTia.Excecoes.Contexto;
using JalteTia.Persistencia.Entidades;
using JalteTia.Seguranca.Contexto;
using JalteTia.Utilitarios;

namespace JalteTia.Integracao.Contexto
{
    #region Documentação

    /// <summary>
    /// Classe para Gerenciar os contextos
    /// </summary>

    #endregion
    public class GerenteContexto
    {
        /// <summary>
        /// Key under which the current module's identifier is stored, both in the web session and
        /// in the CallContext.
        /// </summary>
        private const string CONST_MODULO_ATUAL = "@@SessaoAtual";
        private static GerenteContexto _instancia = new GerenteContexto();
        /// <summary>
        /// General connection set by DefinaConexaoPrincipalTodosModulos; every module
        /// contextualized afterwards receives it first in its list.
        /// </summary>
        private IdentificadorDadosConexao _identificadorCnxGeral;

        private object objLock = new object();
        /// <summary>
        /// Module identifiers already contextualized; ContextualizeModuloPorNome checks a name
        /// against this list to decide whether to register a new module.
        /// </summary>
        private IList<string> _indexadorContexto = new List<string>();
        /// <summary>
        /// Connection identifiers per registered module, keyed by the ContextoModulo objects
        /// themselves, so lookups depend on how ContextoModulo implements Equals and GetHashCode.
        /// </summary>
        private IDictionary<ContextoModulo, IList<IdentificadorDadosConexao>> _indexadorCnxModulos = new Dictionary<ContextoModulo, IList<IdentificadorDadosConexao>>();

        #region Construtor e Funções

        private GerenteContexto() { }
        #endregion

        #region Internas

        /// <summary>
        /// Fetches the module from the application context by identifier and, as a side effect,
        /// makes it the current session module, so every contextualizing call or session lookup
        /// also switches ModuloSessao.
        /// </summary>
        private ContextoModulo ObtenhaModuloContextualizado(string identificador)
        {
            var contexto = Instancia.ObtenhaContextoModulo(identificador);
            ModuloSessao = contexto.Identificador;
            return contexto;
        }

        #endregion

        #region Instância

        public static GerenteContexto Instancia
        {
            get { return _instancia; }
        }

        #endregion

        #region Contexto

        /// <summary>
        /// Adiciona um contexto ao Módulo
        /// </summary>
        /// <returns></returns>
        public ContextoModulo AdicioneAoContexto(string nome)
        {
            lock (objLock)
            {
                var contextoModulo = new ContextoModulo(nome);
                try
                {
                    ContextoAplicacao.Instancia.InformacoesModulo.Add(contextoModulo.Identificador, contextoModulo);
                    return contextoModulo;
                }
                catch (Exception ex)
                {
                    // Any failure while adding to the application's module table is rethrown with
                    // the module identifier and the innermost available message.
                    throw new GerenteContextoException(contextoModulo.Identificador, ex);
                }
            }
        }

        /// <summary>
        /// Obtê um contexto Específico
        /// </summary>
        /// <param name="identificadorModulo"></param>
        /// <returns></returns>
        public ContextoModulo ObtenhaContextoModulo(string identificadorModulo)
        {
            lock (objLock)
                return ContextoAplicacao.Instancia.InformacoesModulo[identificadorModulo];
        }

        /// <summary>
        /// Propriedade para definir e obter o módulo.
        /// OBS: Sessão da Aplicação Web e CallContext da aplicação Window.
        /// </summary>
        public string ModuloSessao
        {
            get
            {
                lock (objLock)
                {
                    // The web session takes precedence; outside a web request, or when there is no
                    // session, the value comes from the CallContext of the current logical call.
                    if (HttpContext.Current != null && HttpContext.Current.Session != null)
                        return HttpContext.Current.Session[CONST_MODULO_ATUAL] as string;
                    return System.Runtime.Remoting.Messaging.CallContext.GetData(CONST_MODULO_ATUAL) as string;
                }
            }
            set
            {
                lock (objLock)
                {
                    if (HttpContext.Current != null && HttpContext.Current.Session != null)
                        HttpContext.Current.Session[CONST_MODULO_ATUAL] = value;
                    // The CallContext is written even when a session exists, so it always holds
                    // the last value set.
                    System.Runtime.Remoting.Messaging.CallContext.SetData(CONST_MODULO_ATUAL, value);
                }
            }
        }

        /// <summary>
        /// Obtê o contexto da aplicação
        /// </summary>
        /// <returns></returns>
        public ContextoAplicacao ObtenhaContextoAplicacao()
        {
            return ContextoAplicacao.Instancia;
        }

        public IList<IdentificadorDadosConexao> ObtenhaTodosIdentificadoresConexoesModulos()
        {
            // Merges every module's list into one, skipping identifiers already added by Contains,
            // so a connection shared by several modules appears once.
            var resultado = new List<IdentificadorDadosConexao>();
            foreach (var modulo in _indexadorCnxModulos.Keys)
            {
                foreach (var identificador in _indexadorCnxModulos[modulo])
                {
                    if (!resultado.Contains(identificador))
                        resultado.Add(identificador);    
                }

            }

            return resultado;
        }

        public IList<IdentificadorDadosConexao> ObtenhaIdentificadoresConexoesModulo(ContextoModulo contexto)
        {
            // Indexing a module that was never contextualized throws KeyNotFoundException, unlike
            // ObtenhaIdentificadorConexaoModulo, which returns null.
            return _indexadorCnxModulos[contexto];
        }

        #endregion

        #region Métodos

        /// <summary>
        /// A new module gets the general connection, when one was set, followed by the
        /// application's main connection, when there is one.
        /// </summary>
        public ContextoModulo ContextualizeModuloPorNome(string nome)
        {
            lock (objLock)
            {
                // Only an unseen name creates a module; a repeated name goes straight to the
                // lookup and session switch at the end.
                if (!_indexadorContexto.Contains(nome))
                {
                    var contextoModulo = Instancia.AdicioneAoContexto(nome);
                    _indexadorContexto.Add(contextoModulo.Identificador);
                    // Dictionary.Add throws ArgumentException if this ContextoModulo is already a
                    // key.
                    _indexadorCnxModulos.Add(contextoModulo, new List<IdentificadorDadosConexao>());
                    if (_identificadorCnxGeral != null)
                        AdicioneIdentificadorConexaoContexto(contextoModulo, _identificadorCnxGeral);
                    if (ContextoAplicacao.Instancia.IdentificadorConexaoPrincipal != null)
                        AdicioneIdentificadorConexaoContexto(contextoModulo, ContextoAplicacao.Instancia.IdentificadorConexaoPrincipal);
                }
                // Runs for new and existing names alike, so this call always makes the module
                // current in the session.
                return ObtenhaModuloContextualizado(nome);
            }
        }

        public ContextoModulo ContextualizeModulo(Type tipo)
        {
            lock (objLock)
            {
                // The module name is the first namespace segment, e.g. "JalteTia.Fachadas"
                // gives "JalteTia"; a type with no namespace fails here.
                var nome = tipo.Namespace.Split('.')[0];
                return ContextualizeModuloPorNome(nome);
            }
        }


        /// <summary>
        /// Appends the identifier to each registered module's list that lacks it, skipping null
        /// lists; active flags are left as they were.
        /// </summary>
        public void AdicioneIdientificadorConexaoTodosContextos(IdentificadorDadosConexao identificador)
        {
            foreach (var contexto in _indexadorCnxModulos.Keys)
            {
                if (_indexadorCnxModulos[contexto] != null && !_indexadorCnxModulos[contexto].Contains(identificador))
                    _indexadorCnxModulos[contexto].Add(identificador);
            }
        }

        /// <summary>
        /// Appends without a duplicate check; a module missing from the index raises
        /// GerenteContextoException.
        /// </summary>
        public void AdicioneIdentificadorConexaoContexto(ContextoModulo contexto, IdentificadorDadosConexao identificador)
        {
            if (_indexadorCnxModulos.ContainsKey(contexto))
            {
                var conexoes = _indexadorCnxModulos[contexto];
                conexoes.Add(identificador);
            }
            else
                throw new GerenteContextoException(contexto.Identificador, "Módulo não contextualizado!");
        }

        public void DefinaConexaoAtiva(ContextoModulo contexto, IdentificadorDadosConexao identificador)
        {
            if (_indexadorCnxModulos.ContainsKey(contexto))
            {
                var coneoxes = _indexadorCnxModulos[contexto];
                foreach (var conexao in coneoxes)
                    conexao.Ativa = conexao.Equals(identificador);
            }
            else
                throw new GerenteContextoException(contexto.Identificador, "Módulo não contextualizado!");
        }

        public void DefinaConexaoAtivaTodosModulos(IdentificadorDadosConexao identificador)
        {
            foreach (var contexto in _indexadorCnxModulos.Keys)
            {
                // Adds identificador wherever it is missing before switching, so afterwards every
                // registered module has it as its only active connection.
                if(!_indexadorCnxModulos[contexto].Contains(identificador))
                    AdicioneIdentificadorConexaoContexto(contexto, identificador);

                var coneoxes = _indexadorCnxModulos[contexto];
                foreach (var conexao in coneoxes)
                {
                    conexao.Ativa = conexao.Equals(identificador);
                }
            }
        }

        /// <summary>
        /// Same seeding as ContextualizeModuloPorNome, for a module the caller already built; Add
        /// throws if the module is already indexed.
        /// </summary>
        private void ContextualizeConexoes(ContextoModulo contexto)
        {
            _indexadorCnxModulos.Add(contexto, new List<IdentificadorDadosConexao>());
            if (_identificadorCnxGeral != null)
                AdicioneIdentificadorConexaoContexto(contexto, _identificadorCnxGeral);
            if (ContextoAplicacao.Instancia.IdentificadorConexaoPrincipal != null)
                AdicioneIdentificadorConexaoContexto(contexto, ContextoAplicacao.Instancia.IdentificadorConexaoPrincipal);
        }

        public ContextoModulo ContextualizeModulo(ContextoModulo contexto)
        {
            lock (objLock)
            {
                // Registers a ready-made module without the name check: it is indexed, added to
                // the application's module table, seeded with connections and made current.
                _indexadorContexto.Add(contexto.Identificador);
                ContextoAplicacao.Instancia.InformacoesModulo.Add(contexto.Identificador, contexto);
                ContextualizeConexoes(contexto);
                return ObtenhaModuloContextualizado(contexto.Identificador);
            }
        }

        public void DefinaConexaoPrincipalTodosModulos(ContextoModulo modulo, IdentificadorDadosConexao identificador)
        {
            // Stored before the null check, so passing null clears the general connection for
            // future modules. It is also stored before DefinaConexaoPrincipalModulo because
            // contextualizing an unknown module there seeds its list from this field.
            _identificadorCnxGeral = identificador;
            if (identificador == null)
                return;
            // Registers the given module first, when needed, so the all-modules pass that follows
            // includes it.
            DefinaConexaoPrincipalModulo(modulo, identificador);
            DefinaConexaoAtivaTodosModulos(identificador);
        }

        public void DefinaConexaoPrincipalModulo(ContextoModulo contexto, IdentificadorDadosConexao identificador)
        {
            // An unknown module is contextualized here, which also makes it the current session
            // module; DefinaConexaoAtiva can only activate an identifier already in the list.
            if (!_indexadorCnxModulos.ContainsKey(contexto))
                ContextualizeModulo(contexto);
            DefinaConexaoAtiva(contexto, identificador);
        }

        public ContextoModulo ObtenhaContextoModuloSessao()
        {
            return ObtenhaModuloContextualizado(ModuloSessao);
        }

        public IdentificadorDadosConexao ObtenhaIdentificadorConexao()
        {
            if (_indexadorCnxModulos.ContainsKey(ObtenhaContextoModuloSessao()))
            {
                // Resolves the current session module, where each call repeats the lookup and
                // resets ModuloSessao. It picks the first active identifier, else the first one
                // with EhPadrao, else null. Example: [A default, B active] gives B; [A default, B
                // inactive] gives A.
                var cnx = _indexadorCnxModulos[ObtenhaContextoModuloSessao()].Where(id => id.Ativa);
                cnx = cnx.Any() ? cnx : _indexadorCnxModulos[ObtenhaContextoModuloSessao()].Where(id => id.EhPadrao);
                return cnx.Any() ? cnx.First() : null;
            }
            else
                return null;
        }

        public IdentificadorDadosConexao ObtenhaIdentificadorConexaoWeb()
        {
            var identificador = new IdentificadorDadosConexao();
            // Builds a new identifier on every call from the company code in the current
            // principal's credential; it is not added to any module's list.
            identificador.Identificador = ContextoPrincipal.Principal.Credencial.CodigoEmpresa.ToString();
            return identificador;
        }

        /// <summary>
        /// Applies the same active-then-default rule as ObtenhaIdentificadorConexao to an explicit
        /// module without touching ModuloSessao; an unregistered module yields null.
        /// </summary>
        public IdentificadorDadosConexao ObtenhaIdentificadorConexaoModulo(ContextoModulo modulo)
        {
            if (_indexadorCnxModulos.ContainsKey(modulo))
            {
                var cnx = _indexadorCnxModulos[modulo].Where(id => id.Ativa);
                cnx = cnx.Any() ? cnx : _indexadorCnxModulos[modulo].Where(id => id.EhPadrao);
                return cnx.Any() ? cnx.First() : null;
            }
            else
                return null;
        }
        #endregion
    }
}
