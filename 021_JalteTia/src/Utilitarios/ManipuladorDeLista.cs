/*
 * Converts lists to text through each element's ToString, either joined with commas or copied into
 * a string array, and checks that a list is non-null and non-empty.
 */
using System.Collections.Generic;
using System.Text;
using System.Linq.Expressions;

namespace JalteTia.Utilitarios
{
    public class ManipuladorDeLista
    {
        public static ManipuladorDeLista Instancia = new ManipuladorDeLista();

        private ManipuladorDeLista()
        {
        }

        /// <summary>
        /// For [1, 2, 3] this gives "1,2,3", and an empty list gives an empty string. Elements must
        /// not be null, since each one has ToString called on it.
        /// </summary>
        public static string ObtemValoresSeparadosPorVirgula<T>(IList<T> lista)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i <= lista.Count - 1; i++)
            {
                sb.Append(lista[i].ToString());
                
                if (i != lista.Count - 1)
                {
                    sb.Append(",");
                }
            }

            return sb.ToString();
        }

        public static string[] TransformeListaEmArray<T>(IList<T> lista)
        {
            string[] retorno = new string[lista.Count];

            for (int i = 0; i < lista.Count; i++)
            {
                retorno[i] = lista[i].ToString();
            }

            return retorno;
        }

        /// <summary>
        /// True only for a non-null list with at least one element.
        /// </summary>
        public static bool ListaTipadaEhConsistente<T>(IList<T> lista)
        {
            return (lista != null && lista.Count > 0);
        }
    }
}
