/*
 * Static registry of singleton implementations keyed by the requested type. CriadorAbstrato
 * registers types during its scan, and the object itself is created on the first ObtenhaInstancia
 * call and reused until LibereItem clears it.
 */
#region USING_DIRECTIVES

using System;
using System.Collections.Generic;
 

#endregion USING_DIRECTIVES

namespace JalteTia.Utilitarios
    {
    namespace Criadores
        {
        public class GerenteDeInstancias
            {
            /// <summary>
            /// Dicionário da instancias singleton
            /// </summary>
            private static IDictionary<Type, SabreSingleton> _dicionarioSingletons = new Dictionary<Type, SabreSingleton> ();

            /// <summary>
            /// Libere o item do singleton de modo que uma nova instância possa ser criada.
            /// </summary>
            /// <param name="tipo">
            /// Tipo que deve ser obtido como um singleton
            /// </param>
            public static void LibereItem ( Type tipo )
                {
                // Only the cached object is cleared and the registration stays, so ContemInstancia
                // still reports the type and the next request builds a new object. An unregistered
                // type is ignored.
                if ( _dicionarioSingletons.ContainsKey ( tipo ) )
                    {
                    SabreSingleton outvalue;
                    _dicionarioSingletons.TryGetValue ( tipo, out outvalue );
                    if ( outvalue == null )
                        return;
                    outvalue.Objeto = null;
                    }
                }

            public static void AdicioneItem ( Type tipo, Type implemetacao )
                {
                SabreSingleton sabreSingleton = new SabreSingleton ();
                sabreSingleton.Tipo = implemetacao;
                sabreSingleton.Objeto = null;
                // Add throws ArgumentException when the type is already registered.
                _dicionarioSingletons.Add ( tipo, sabreSingleton );
                }


            public static Object ObtenhaInstancia ( Type tipo, Object[] args )
                {
                SabreSingleton outvalue;
                _dicionarioSingletons.TryGetValue ( tipo, out outvalue );
                if ( outvalue == null )
                    return null;

                // The first call creates the object with these args; later calls return it and
                // ignore their args. An unregistered type gives null.
                outvalue.Objeto = ( outvalue.EstaInstanciado ) ? outvalue.Objeto : Activator.CreateInstance ( outvalue.Tipo, args );

                return outvalue.Objeto;
                }

            public static Boolean ContemInstancia ( Type tipo )
                {
                // Reports registration, not whether an object has been created yet.
                return _dicionarioSingletons.ContainsKey ( tipo );
                }
            }
        }
    }
