#region USING_DIRECTIVES

 

#endregion USING_DIRECTIVES

namespace JalteTia.Utilitarios
    {
    namespace Criadores
        {
        public class CriadorGenerico : CriadorAbstrato
            {

            /// <summary>
            /// Obtem uma instância de um objeto do tipo pedido
            /// </summary>
            /// <typeparam name="T">
            /// Tipo que se deseja obter
            /// </typeparam>
            /// <returns>
            /// Uma instância do tipo que se deseja obter
            /// </returns>
            public static T ObtenhaInstancia<T> ()
                {
                // No constructor arguments are passed. The result is null for a reference type
                // when the module is not active.
                return Crie<T> ();
                }
            }

        
        }
    }
