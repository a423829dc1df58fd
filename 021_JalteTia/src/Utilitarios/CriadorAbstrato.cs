/*
 * Creates instances for requested interface types, either locally from implementations found by
 * scanning module assemblies or remotely through a CriadorRemoto on a configured application
 * server. A single instance, built when the class is first used, registers this assembly as a
 * module and scans it. The scan maps each interface either to a singleton entry in
 * GerenteDeInstancias or to an implementation type in _implementacoes. Instancie tries remote
 * creation, then singletons, then the implementation map, and wraps objects derived from
 * ObjetoRemotoAbstrato in a ProxyReal so every call goes through its Invoke.
 */
#region USING_DIRECTIVES

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;

using JalteTia.Utilitarios.Criadores;
using JalteTia.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using JalteTia.Integracao.Contexto;
using JalteTia.Anotadores.Criacao;
 

#endregion USING_DIRECTIVES

namespace JalteTia.Utilitarios
    {
    namespace Criadores
        {
        public class CriadorAbstrato
            {
            #region Singleton
            /// <summary>
            /// The static initializer runs this constructor, so module registration and scanning
            /// happen before Instancia first returns.
            /// </summary>
            private static CriadorAbstrato _instancia = new CriadorAbstrato ();

            protected CriadorAbstrato ( )
                {
                // _implementacoes has no initializer of its own, so the constructor creates it
                // before IniciarContexto fills it.
                if ( _implementacoes == null )
                    _implementacoes = new Dictionary<Type, Type> ();
                IniciarContexto ();
                }

            public static CriadorAbstrato Instancia
                {
                get
                    {
                    return _instancia;
                    }
                }

            #endregion Singleton

            /// <summary>
            /// Non-singleton registrations, mapping an interface type to the class Activator should
            /// create for it. The field is static, yet the one instance fills it.
            /// </summary>
            private static IDictionary<Type, Type> _implementacoes;
            private object objLock = new object ();

            #region Contexto de Modulo

            /// <summary>
            /// Under objLock, registers a module context named JalteTia that holds this class's own
            /// assembly, then loads it.
            /// </summary>
            internal void IniciarContexto ()
                {
                lock ( objLock )
                    {
                    ContextoModulo contextoModulo = new ContextoModulo ( "JalteTia" );
                    AssemblyModulo tmp = new AssemblyModulo ( true, true, "JalteTia", GetType ().Assembly.FullName );
                    contextoModulo.ListaAssemblies.Add ( tmp );
                    GerenteContexto.Instancia.ContextualizeModulo ( contextoModulo );
                    CarregueModulo ();
                    }
                }

            internal void CarregueModulo ()
                {
                ContextoModulo contextoModulo = GerenteContexto.Instancia.ObtenhaContextoModuloSessao ();
                // Once the session's module context is active, the scan is not repeated.
                if ( contextoModulo.Ativo ) return;
                foreach ( AssemblyModulo assemblyModulo in contextoModulo.ListaAssemblies )
                    {
                    // An assembly is scanned when the server is not remote, or when its flags
                    // match the side this process runs on: the server side for EstaNoServer, the
                    // client side for EstaNoCliente.
                    if ( !GerenteContexto.Instancia.ObtenhaContextoAplicacao ().ServidorEstaRemoto ||
                         ( !UtilitarioSistema.EhProcessoCliente && assemblyModulo.EstaNoServer ) ||
                         ( UtilitarioSistema.EhProcessoCliente && assemblyModulo.EstaNoCliente ) )
                        {
                        UtilitarioDeIntrospeccao ui = UtilitarioDeIntrospeccao.LoadAssembly ( assemblyModulo.FullName );
                        
                        foreach ( Type tipo in ui.ObtenhaImplementacoes () )
                            {
                            //Gatilho configurado a partir de Atributos

                            Object[] objs = tipo.GetCustomAttributes ( typeof ( InterfaceReferenciaAttribute ), false );
                            // A type carrying InterfaceReferenciaAttribute is registered under
                            // each interface its attributes name, and the convention branch is
                            // skipped for it.
                            if ( objs.Length > 0 )
                                {
                                foreach(Object o in objs)
                                    {
                                    InterfaceReferenciaAttribute i = (InterfaceReferenciaAttribute) o;
                                    if ( EhSingleton ( tipo ) )
                                        GerenteDeInstancias.AdicioneItem ( i.TipoDaInterface, tipo );
                                    else
                                        // The class the attribute names wins over one registered
                                        // for the interface by convention.
                                        _implementacoes [i.TipoDaInterface] = tipo;
                                    }
                                }
                            else
                                {
                                // Configurado a partir de convenções
                                // Mono lists inherited interfaces first (IObjetoRemoto before the
                                // facade's own), so those another one extends are put last.
                                Type[] implementedInterfaces = tipo.GetInterfaces ().OrderBy ( i => tipo.GetInterfaces ().Count ( outra => outra != i && i.IsAssignableFrom ( outra ) ) ).ToArray ();

                                // After the ordering above, the first entry is an interface none
                                // of the others extends. For a class implementing IA, which
                                // extends IObjetoRemoto, IObjetoRemoto counts 1 and IA counts 0,
                                // so IA is used. Only non-abstract types with at least one
                                // interface are registered.
                                if ( !tipo.IsAbstract && implementedInterfaces.Length > 0 )
                                    {
                                    // Add throws on a key already present and the empty catch
                                    // drops the exception, so under convention the first type
                                    // found for an interface stays registered.
                                    try
                                        {
                                        if ( EhSingleton ( tipo ) )
                                            {
                                            GerenteDeInstancias.AdicioneItem ( implementedInterfaces [0], tipo );
                                            }
                                        else
                                            {
                                            _implementacoes.Add ( implementedInterfaces [0], tipo );
                                            }
                                        }
                                    catch ( Exception ) { }
                                    }
                                }
                            }
                        // Set inside the loop once any assembly has been scanned. If no assembly
                        // passes the filter, the context stays inactive and Instancie returns
                        // null.
                        contextoModulo.Ativo = true;
                        }
                    }
                }

            #endregion Contexto de Modulo

            #region Singleton
            /// <summary>
            /// Looks only at attributes declared on the type itself, not inherited ones.
            /// </summary>
            internal Boolean EhSingleton ( Type tipo )
                {
                Object[] objs = tipo.GetCustomAttributes ( typeof ( SingletonAttribute ), false );
                return objs.Count () > 0;
                }
            #endregion Singleton

            /// <summary>
            /// Public entry point; remote creation is allowed.
            /// </summary>
            public Object Instancie(Type tipo, params Object[] args)
                {
                return Instancie ( tipo, false, args );
                }

            internal Object Instancie ( Type tipo, Boolean forcelocal, params Object[] args )
                {
                lock ( objLock )
                    {
                    //Verificar se é um tipo genérico que deve ser contextualizado
                    GerenteContexto.Instancia.ContextualizeModulo ( tipo );

                    // Remote creation needs all three conditions: not forced local, a general or
                    // type-specific server URL, and IObjetoRemoto among the type's interfaces.
                    if ( !forcelocal && ExisteServidorDeAplicacao ( tipo ) && EhRemoto ( tipo ) )
                        return ObtenhaObjetoRemoto ( tipo, args );

                    //contextualização
                    CarregueModulo ();

                    //Verifica se o modulo está realmente presente na sessão
                    if ( GerenteContexto.Instancia.ObtenhaContextoModuloSessao ().Ativo )
                        {
                        // Singleton registrations are checked before the implementation map.
                        // GerenteDeInstancias creates the object on the first request with these
                        // args and returns the same object afterwards.
                        if ( GerenteDeInstancias.ContemInstancia ( tipo ) )
                            {
                            Object ret = GerenteDeInstancias.ObtenhaInstancia ( tipo, args );
                            if ( ret is ObjetoRemotoAbstrato )
                                return CrieProxy ( (ObjetoRemotoAbstrato) ret );

                            return ret;
                            }
                        if ( _implementacoes != null )
                            {
                            Object ret = null;
                            try
                                {
                                // A type absent from the map throws KeyNotFoundException here. Any
                                // failure, including a constructor error, is replaced by an
                                // Exception carrying only the troubleshooting message.
                                ret = Activator.CreateInstance ( _implementacoes [tipo], args );
                                }
                            catch ( Exception )
                                {
                                string msg = ObtenhaMsgFalhaObtencaoImplementacao ();
                                throw new Exception ( msg );
                                }
                            if ( ret is ObjetoRemotoAbstrato )
                                return CrieProxy ( (ObjetoRemotoAbstrato) ret );

                            return ret;
                            }
                        }
                    }
                // Reached when the session module context is still inactive after CarregueModulo.
                return null;

                }

        
            private String ObtenhaMsgFalhaObtencaoImplementacao ()
                {
                StringBuilder sb = new StringBuilder ();
                sb.Append ( "Ocorreu uma falha ao obter recursos do sistema. " );
                sb.Append ( "Verifique os seguintes elementos " );
                sb.Append ( "relacionados ao sistema:" );
                sb.Append ( Environment.NewLine );
                sb.Append ( "1 - Certifique-se de que todas as DLL's do sistema estão atualizadas. " );
                sb.Append ( Environment.NewLine );
                sb.Append ( "2 - Verifique se os módulos estão corretamente configurados no arquivo Propriedades.SistemaSabre.xml. " );
                sb.Append ( Environment.NewLine );
                sb.Append ( "3 - Verifique se a variável de ambiente 'SABRE_PATH' está corretamente configurada. " );
                return sb.ToString ();
                }

            private Object ObtenhaObjetoRemoto ( Type tipo, Object[] args )
                {
                String caminho = FormateCaminho ( tipo );
                // Asks the remote CriadorRemoto, published at the server URL plus its full type
                // name, to create the object, then wraps the result as it does local ones.
                CriadorRemoto CR = (CriadorRemoto) System.Activator.GetObject ( typeof ( CriadorRemoto ), caminho + "/" + typeof ( CriadorRemoto ).FullName );
                ObjetoRemotoAbstrato retorno = (ObjetoRemotoAbstrato) CR.CrieInstancia ( tipo, args );
                return CrieProxy ( retorno );
                }


            private object CrieProxy ( ObjetoRemotoAbstrato obj )
                {
                // An object that came back through remoting is already a transparent proxy and is
                // returned unchanged; a local object gets a ProxyReal.
                if ( RemotingServices.IsTransparentProxy ( obj ) )
                    return obj;

                ProxyReal proxyReal = new ProxyReal ( obj );
                return proxyReal.GetTransparentProxy ();
                }

        
            private string FormateCaminho ( Type tipo )
                {
                String url1 = ConfiguracoesDeDistribuicao.Instancia.ObtenhaUrl ();
                String url2 = ConfiguracoesDeDistribuicao.Instancia.ObtenhaUrl ( tipo );

                // A type-specific URL overrides the general one; an empty type URL falls back to
                // the general one.
                return ( url2.Equals ( "" ) ) ? url1 : url2;
                }

            private Boolean ExisteServidorDeAplicacao ( Type tipo )
                {
                String url1 = ConfiguracoesDeDistribuicao.Instancia.ObtenhaUrl ();
                String url2 = ConfiguracoesDeDistribuicao.Instancia.ObtenhaUrl ( tipo );

                return url1.Length > 0 || url2.Length > 0;
                }

            private Boolean EhRemoto ( Type tipo )
                {
                // Matches IObjetoRemoto anywhere in GetInterfaces, which also lists interfaces
                // inherited through other interfaces; the type IObjetoRemoto itself does not
                // count.
                IEnumerable<Type> ie = tipo.GetInterfaces ().ToList ().Where (
                                                                                ( _interface ) => _interface.Equals ( 
                                                                                                typeof ( IObjetoRemoto ) ) );
                return ie.LongCount () > 0;
                }

            //Métodos de acesso estáticos

            protected static T Crie<T> ( params Object[] args )
                {
                // Typed shortcut for subclasses; remote creation is allowed.
                return (T) Instancia.Instancie ( typeof ( T ), false, args );
                }

            protected static void Libere<T> ()
                {
                // Drops the cached singleton object for T while keeping its registration, so the
                // next Crie<T> builds a fresh one.
                GerenteDeInstancias.LibereItem ( typeof ( T ) );
                }

            #region Internal Classes
            /// <summary>
            /// Intercepts calls on a local ObjetoRemotoAbstrato. Each call runs on the target, and
            /// LimparContextoConexao is then called on the target once the call returns.
            /// </summary>
            public class ProxyReal : RealProxy
                {
                private readonly ObjetoRemotoAbstrato _alvo;
                public ProxyReal ( ObjetoRemotoAbstrato obj )
                    : base ( obj.GetType () )
                    {
                    _alvo = obj;
                    }
                public override IMessage Invoke ( IMessage msg )
                    {
                    IMethodCallMessage message = (IMethodCallMessage) msg;
                    IMethodReturnMessage rmsg = RemotingServices.ExecuteMessage ( _alvo, message );
                    _alvo.LimparContextoConexao ();
                    return rmsg;
                    }
                }
            #endregion Internal Classes
            }

        
        }
    }
