/*
 * Sorts either an IList of decimal or an int array; both overloads return void.
 */
using System.Collections;
using System.Collections.Generic;

namespace JalteTia.Utilitarios.Interfaces
{
    public interface IQuickSort
    {
        void Ordenar(IList<decimal> lista);

        void Ordenar(int[] vetor);
    }
}
