/*
 * In-place recursive quicksort for int arrays and decimal lists, each sorting the whole range by
 * partitioning around its first element and recursing on both sides.
 */
using System.Collections.Generic;
using JalteTia.Utilitarios.Interfaces;

namespace JalteTia.Utilitarios.Utilitarios_de_Ordenacao
{
    public class QuickSort : IQuickSort
    {
        public void Ordenar(int[] vetor)
        {
            // An empty array passes fim = -1, which the range check ends at once.
            Ordenar(vetor, 0, vetor.Length - 1);
        }

        public void Ordenar(IList<decimal> lista)
        {
            Ordenar(lista, 0, (lista.Count - 1));
        }

        private static void Ordenar(IList<decimal> lista, int inicio, int fim)
        {
            // Ranges of zero or one element are already sorted. Already sorted input splits off
            // one element per call, so recursion depth can reach the element count.
            if (inicio >= fim) return;

            var posicaoPivo = Separar(lista, inicio, fim);

            Ordenar(lista, inicio, posicaoPivo - 1);
            Ordenar(lista, posicaoPivo + 1, fim);
        }

        private static void Ordenar(int[] vetor, int inicio, int fim)
        {
            if (inicio >= fim) return;
            var posicaoPivo = Separar(vetor, inicio, fim);

            Ordenar(vetor, inicio, (posicaoPivo - 1));
            Ordenar(vetor, (posicaoPivo + 1), fim);
        }

        private static int Separar(int[] vetor, int inicio, int fim)
        {
            // Values equal to the pivot stay left; when i and j cross, j is the pivot's final
            // slot, swapped in from inicio. [3,1,4,2] becomes [2,1,3,4] and returns 2.
            var pivo = vetor[inicio];

            var i = inicio + 1;
            var j = fim;

            while (i <= j)
            {
                if (vetor[i] <= pivo) i++;
                else if (pivo < vetor[j]) j--;
                else
                {
                    var temp = vetor[i];
                    vetor[i] = vetor[j];
                    vetor[j] = temp;
                    i++;
                    j--;
                }
            }
            vetor[inicio] = vetor[j];
            vetor[j] = pivo;

            return j;
        }

        private static int Separar(IList<decimal> lista, int inicio, int fim)
        {
            var pivo = lista[inicio];

            var i = inicio + 1;
            var j = fim;

            while (i <= j)
            {
                if (lista[i] <= pivo) i++;
                else if (pivo < lista[j]) j--;
                else
                {
                    var temp = lista[i];
                    lista[i] = lista[j];
                    lista[j] = temp;
                    i++;
                    j--;
                }
            }
            lista[inicio] = lista[j];
            lista[j] = pivo;

            return j;
        }
    }
}
