/*
 * Replaces null entries in one- and two-dimensional string arrays with empty strings, in place,
 * through a shared instance.
 */
namespace JalteTia.Utilitarios
{
    public class ManipuladorVetores
    {
        public static ManipuladorVetores Instancia = new ManipuladorVetores();

        private ManipuladorVetores()
        {
        }

        /// <summary>
        /// Only null slots change; existing strings, including empty ones, are left as they are.
        /// The array itself must not be null.
        /// </summary>
        public void EsvaziaVetor(ref string[] vet)
        {
            for (int i = 0; i < vet.Length; i++)
            {
                if (vet[i] == null)
                {
                    vet[i] = string.Empty;
                }
            }
        }

        public void EsvaziaVetor(ref string[,] vet)
        {
            // GetLength(0) gives the rows and GetLength(1) the columns, so every cell is visited.
            for (int i = 0; i < vet.GetLength(0); i++)
            {
                for (int j = 0; j < vet.GetLength(1); j++)
                {
                    if (vet[i, j] == null)
                    {
                        vet[i, j] = string.Empty;
                    }
                }
            }
        }
    }
}
