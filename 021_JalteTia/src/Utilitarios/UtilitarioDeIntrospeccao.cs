/*
 * Wraps loaded assemblies for reflection queries: looking up a type by name and listing types that
 * pass a predicate, such as interfaces or concrete classes. Wrappers are cached in a static
 * dictionary keyed by the name passed to LoadAssembly. The cache is seeded with the executing
 * assembly under its simple name, and one lock guards both the cache and type enumeration.
 */
using System;
using System.Reflection;
using System.Collections.Generic;

using JalteTia.Utilitarios.Logger;
using JalteTia.Excecoes;

namespace JalteTia.Utilitarios
{
    public class UtilitarioDeIntrospeccao
    {
        private static object objLock = new object();

        /// <summary>
        /// Declared before the dictionary, so it is already initialized when
        /// CrieDicionarioAssemblies runs the constructor that logs.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static readonly Dictionary<String, UtilitarioDeIntrospeccao> _AssembliesCarregados = CrieDicionarioAssemblies();

        private readonly Assembly _Assembly;

        /// <summary>
        /// Wraps an already loaded assembly; used only to seed the cache.
        /// </summary>
        private UtilitarioDeIntrospeccao(Assembly assembly)
        {
            if (log.IsInfoEnabled)
                log.Debug(String.Format("Iniciando {0}", GetType().Name));

            _Assembly = assembly;
        }

        private UtilitarioDeIntrospeccao(String NomeDoComponente)
        {
            // A null name skips loading and leaves _Assembly null, so the check below throws
            // IntrospeccaoException.
            if (NomeDoComponente != null)
            {
                if (log.IsInfoEnabled)
                    log.Info(String.Format("Iniciando {0}",
                                            NomeDoComponente));

                _Assembly = Assembly.Load(NomeDoComponente);
            }

            if (_Assembly == null)
            {
                log.Error(String.Format("Não foi possível carregar o assembly {0}",
                                        NomeDoComponente));

                throw new IntrospeccaoException(NomeDoComponente);
            }
        }

        private static Dictionary<String, UtilitarioDeIntrospeccao> CrieDicionarioAssemblies()
        {
            var retorno = new Dictionary<String, UtilitarioDeIntrospeccao>();

            Assembly assemblyAtual = Assembly.GetExecutingAssembly();

            // Keyed by the simple name, so LoadAssembly with that name returns the seeded wrapper
            // without calling Assembly.Load.
            retorno.Add(assemblyAtual.GetName().Name, new UtilitarioDeIntrospeccao(assemblyAtual));

            return retorno;
        }

        public static UtilitarioDeIntrospeccao LoadAssembly(String NomeDoComponente)
        {
            UtilitarioDeIntrospeccao utilitario;

            // Lookup and insertion happen under the lock, so concurrent callers with the same name
            // build at most one wrapper.
            lock (objLock)
            {
                if (_AssembliesCarregados.TryGetValue(NomeDoComponente, out utilitario))
                {
                    if (log.IsInfoEnabled)
                        log.Info(String.Format("Retornado o assembly já carregado {0}",
                                                NomeDoComponente));

                    return utilitario;
                }

                utilitario = new UtilitarioDeIntrospeccao(NomeDoComponente);

                // The name string exactly as given is the key, so a full display name and a simple
                // name for the same assembly get separate entries.
                _AssembliesCarregados[NomeDoComponente] = utilitario;
            }

            return utilitario;
        }

        public Type ObtenhaTipo(String Nome)
        {
            // The match is case-sensitive, and a missing type throws instead of returning null.
            return _Assembly.GetType(Nome, true, false);
        }

        public List<Type> ObtenhaTipos(FiltraTipo filtro)
        {
            var retorno = new List<Type>();

            lock (objLock)
            {
                foreach (Type tipo in _Assembly.GetTypes())
                {
                    // A null filter keeps every type.
                    if (filtro == null || filtro(tipo))
                        retorno.Add(tipo);
                }
            }

            return retorno;
        }

        public ICollection<Type> ObtenhaInterfaces()
        {
            FiltraTipo ehInterface = delegate (Type tipo)
            {
                return EhInterface(tipo);
            };

            return ObtenhaTipos(ehInterface);
        }

        public ICollection<Type> ObtenhaImplementacoes()
        {
            FiltraTipo ehImplementacao = delegate(Type tipo)
            {
                return EhImplementacao(tipo);
            };

            return ObtenhaTipos(ehImplementacao);
        }

        public static bool EhInterface(Type tipo)
        {
            return tipo.IsInterface;
        }

        public static bool EhImplementacao(Type tipo)
        {
            // Abstract classes are excluded, and so are static classes, which are marked abstract.
            // Enums, structs and delegates pass.
            return !tipo.IsInterface && !tipo.IsAbstract;
        }

        public delegate bool FiltraTipo(Type Tipo);
    }
}
