/*
 * Pairs an implementation type with the object created from it, for GerenteDeInstancias to create
 * lazily and release.
 */
#region USING_DIRECTIVES

using System;
 

#endregion USING_DIRECTIVES

namespace JalteTia.Utilitarios
    {
    namespace Criadores
        {
        internal class SabreSingleton
            {
            /// <summary>
            /// Tipo da instancia Singleton
            /// </summary>
            private Type _tipo;

            /// <summary>
            /// Objeto real da classe Singleton
            /// </summary>
            private Object _objeto;

            /// <summary>
            /// The class Activator.CreateInstance builds, which may differ from the registry key it
            /// is stored under.
            /// </summary>
            public Type Tipo
                {
                get
                    {
                    return _tipo;
                    }
                set
                    {
                    _tipo = value;
                    }
                }

            public Object Objeto
                {
                get
                    {
                    return _objeto;
                    }
                set
                    {
                    _objeto = value;
                    }
                }

            /// <summary>
            /// Derived from Objeto, so setting Objeto to null, as LibereItem does, makes this false
            /// again and the next request recreates the object.
            /// </summary>
            public Boolean EstaInstanciado
                {
                get
                    {
                    return _objeto != null;
                    }
                }
            }    
        
        }
    }
