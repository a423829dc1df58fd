/*
 * Keeps process-wide caches of IConexao objects and hands them to the mappers. Outside a web
 * request (HttpContext.Current is null), connections are keyed by connection identifier, and
 * PrepareContextoConexao fills that cache ahead of time for a module. Inside a web request,
 * connections are keyed by the current principal's session ID and are created on first demand from
 * the database catalog. ObtenhaConexao asks GerenteContexto which identifier applies and calls
 * Conectar before returning. FecharConexoes and FecharConexaoWeb dispose only connections with no
 * active transaction.
 */
using System.Collections.Generic;
using System.Linq;
using JalteTia.Integracao.Contexto;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.Entidades;


namespace JalteTia.Persistencia.ConexaoBancoDados
{
    public class GerenteConexao
    {



        /// <summary>
        /// Static and shared by all modules. It is keyed by IdentificadorDadosConexao, so lookups
        /// rely on that type's Equals and GetHashCode.
        /// </summary>
        private static IDictionary<IdentificadorDadosConexao, IConexao> _dicionarioConexoes = new Dictionary<IdentificadorDadosConexao, IConexao>();

        /// <summary>
        /// Holds one connection per web session, keyed by Credencial.SessaoID; every access that
        /// changes it takes a lock on the dictionary itself.
        /// </summary>
        private static IDictionary<string, IConexao> _dicionarioConexoesWeb = new Dictionary<string, IConexao>();


        public static IConexao ObtenhaConexao()
        {
            if (System.Web.HttpContext.Current == null)
            {
                // In desktop mode nothing is created here. If PrepareContextoConexao has not added
                // the current identifier, control falls through and null is returned.
                if (_dicionarioConexoes.ContainsKey(JalteTia.Integracao.Contexto.GerenteContexto.Instancia.ObtenhaIdentificadorConexao()))
                {
                    IConexao conexaoExistente = _dicionarioConexoes[JalteTia.Integracao.Contexto.GerenteContexto.Instancia.ObtenhaIdentificadorConexao()];
                    // Conectar is called on every fetch, before the cached object is handed back.
                    conexaoExistente.Conectar();
                    return conexaoExistente;

                }
            }
            else
            {
                // Resolved before the lock; it is only used when the session has no connection
                // yet.
                IdentificadorDadosConexao identificadorDadosConexao =JalteTia.Integracao.Contexto.GerenteContexto.Instancia.ObtenhaIdentificadorConexaoWeb();
                lock (_dicionarioConexoesWeb)
                {
                // The session ID is read from the current principal's credential, so a principal
                // with a credential must already be set.
                if (_dicionarioConexoesWeb.ContainsKey(Seguranca.Contexto.ContextoPrincipal.Principal.Credencial.SessaoID))
                {
                    IConexao conexaoExistente = _dicionarioConexoesWeb[Seguranca.Contexto.ContextoPrincipal.Principal.Credencial.SessaoID];
                    conexaoExistente.Conectar();
                    return conexaoExistente;

                }
                // This is the first request of a session. The catalog entry whose Identificador
                // matches is wrapped in a new Conexao. FirstOrDefault yields null when nothing
                // matches, and that null is what Conexao receives.
                _dicionarioConexoesWeb.Add(Seguranca.Contexto.ContextoPrincipal.Principal.Credencial.SessaoID, new Conexao(CatalogoBancoDados.ObtenhaCatalogoBancoDados().FirstOrDefault(e => e.Identificador == identificadorDadosConexao.Identificador)));
                IConexao conexao = _dicionarioConexoesWeb[Seguranca.Contexto.ContextoPrincipal.Principal.Credencial.SessaoID];
                conexao.Conectar();
                return conexao;
                }


            }

            return null;
        }


        /// <summary>
        /// Unlike the parameterless overload, this one never calls Conectar and never creates a
        /// connection; a miss returns null.
        /// </summary>
        public static IConexao ObtenhaConexao(IdentificadorDadosConexao identificadorConexao)
        {
            if (System.Web.HttpContext.Current == null)
            {
                if (_dicionarioConexoes.ContainsKey(identificadorConexao))
                    return _dicionarioConexoes[identificadorConexao];
            }
            else
            {
                // The web map is keyed by session ID: the session's connection is returned when it
                // was opened for this identifier.
                IConexao conexaoSessao;
                // In web mode a hit needs both a connection for this session and a matching
                // database identifier.
                if (_dicionarioConexoesWeb.TryGetValue(Seguranca.Contexto.ContextoPrincipal.Principal.Credencial.SessaoID, out conexaoSessao)
                    && conexaoSessao.ObtenhaBancoDados().Identificador == identificadorConexao.Identificador)
                    return conexaoSessao;
            }
            return null;
        }


        public static void PrepareContextoConexao(ContextoModulo modulo)
        {
            //Cria todas as conexões necessárias !
            foreach (var item in GerenteContexto.Instancia.ObtenhaIdentificadoresConexoesModulo(modulo))
            {
                // Only identifiers that are not yet cached are added, so repeated calls keep the
                // existing connections.
                if (!_dicionarioConexoes.ContainsKey(item))

                    _dicionarioConexoes.Add(item, CrieConexao(item));
            }
        }


        private static IConexao CrieConexao(IdentificadorDadosConexao identificador)
        {
            // Looks up the database data for the identifier in the catalog and wraps it in a new
            // Conexao.
            return new Conexao(CatalogoBancoDados.ObtenhaConexaoBancoDados(identificador));
        }

        private static IConexao CrieConexao(ContextoModulo modulo)
        {
            // Does the same, using the identifier that GerenteContexto assigns to the module.
            return new Conexao(CatalogoBancoDados.ObtenhaConexaoBancoDados(GerenteContexto.Instancia.ObtenhaIdentificadorConexaoModulo(modulo)));
        }


        public static void DesmonteContextoConexao(ContextoModulo modulo)
        {
        }


        /// <summary>
        /// Connections with an open transaction are skipped so a pending commit or rollback is not
        /// lost; disposed desktop entries stay in the map, disposed web entries are removed from theirs.
        /// </summary>
        public static void FecharConexoes(ContextoModulo modulo)
        {
            if (System.Web.HttpContext.Current == null)
            {
                // Both presence and a non-null value are checked before disposing. The module's
                // identifier is recomputed on each access.
                if (_dicionarioConexoes.ContainsKey(GerenteContexto.Instancia.ObtenhaIdentificadorConexaoModulo(modulo))
                 && _dicionarioConexoes[GerenteContexto.Instancia.ObtenhaIdentificadorConexaoModulo(modulo)] != null)
                {
                    IConexao conexaoFechada = _dicionarioConexoes[GerenteContexto.Instancia.ObtenhaIdentificadorConexaoModulo(modulo)];
                    if (conexaoFechada.TransacaoAtiva == null)
                        _dicionarioConexoes[GerenteContexto.Instancia.ObtenhaIdentificadorConexaoModulo(modulo)].Dispose();
                }
            }

            else
            {
                //Conexões Web
                lock (_dicionarioConexoesWeb)
                {
                // ToList copies the keys so entries can be removed while iterating. Every
                // session's connection without a transaction is closed, whichever module is
                // passed.
                foreach (string key in _dicionarioConexoesWeb.Keys.ToList())
                {
                    IConexao conexaoFechada = _dicionarioConexoesWeb[key];

                    if (conexaoFechada.TransacaoAtiva == null)
                    {
                        _dicionarioConexoesWeb[key].Dispose();
                        _dicionarioConexoesWeb.Remove(key);
                    }
                }
                }
                
            
            }
        
        }


        /// <summary>
        /// Disposes only the current session's connection, and only when it holds no active
        /// transaction; the entry is then removed from the map.
        /// </summary>
        public static void FecharConexaoWeb()
        {
            
                //Conexões Web
                IConexao conexaoFechada;
                lock (_dicionarioConexoesWeb)
                {
                // TryGetValue leaves conexaoFechada null when the session has no connection, and
                // then the call does nothing.
                _dicionarioConexoesWeb.TryGetValue(Seguranca.Contexto.ContextoPrincipal.Principal.Credencial.SessaoID, out conexaoFechada);
                if (conexaoFechada != null)
                    {
                      if (conexaoFechada.TransacaoAtiva == null)
                         {
                            _dicionarioConexoesWeb[Seguranca.Contexto.ContextoPrincipal.Principal.Credencial.SessaoID].Dispose();
                            _dicionarioConexoesWeb.Remove(Seguranca.Contexto.ContextoPrincipal.Principal.Credencial.SessaoID);
                         }
                    }
                }

        }


    }
}
