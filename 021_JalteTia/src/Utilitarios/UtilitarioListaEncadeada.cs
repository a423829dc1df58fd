/*
 * Doubly linked list tracked by its head (Inicio) and tail (Fim). Searches walk from the head
 * comparing values with Equals, and each insert or delete relinks both neighbours and updates head
 * or tail when the touched node is at an end.
 */
using System.Collections.Generic;
using JalteTia.Utilitarios.Utilitarios_de_Ordenacao;

namespace JalteTia.Utilitarios
{
    public class UtilitarioListaEncadeada<T>
    {
        public UtilitarioNoEncadeado<T> Inicio;
        public UtilitarioNoEncadeado<T> Fim;

        //Inserir antes de um elemento
        public void InsereAntes(T elemento, object elementoprocura)
        {
            // When no value equals elementoprocura, nothing is inserted.
            var pesquisa = Pesquisa(elementoprocura);
            if (pesquisa != null)
            {
                var no = new UtilitarioNoEncadeado<T>();
                no.Valor = elemento;
                no.Anterior = pesquisa.Anterior;
                // Inserting before the head makes the new node the head.
                if (no.Anterior != null)
                    no.Anterior.Proximo = no;
                else
                    Inicio = no;
                pesquisa.Anterior = no;
                no.Proximo = pesquisa;
            }
        }

        //Inserir depois de um elemento
        public void InsereDepois(T elemento, object elementoprocura)
        {
            var pesquisa = Pesquisa(elementoprocura);
            if (pesquisa != null)
            {
                //se o elemento for diferente de nulo
                var no = new UtilitarioNoEncadeado<T>();
                no.Valor = elemento;
                // Inserting after the tail makes the new node the tail.
                if (pesquisa.Proximo != null)
                {
                    no.Proximo = pesquisa.Proximo;
                    no.Proximo.Anterior = no;
                }
                else
                    Fim = no;
                pesquisa.Proximo = no;
                no.Anterior = pesquisa;
            }
        }

        public UtilitarioNoEncadeado<T> Pesquisa(object objeto)
        {
            var noEncontrado = new UtilitarioNoEncadeado<T>();
            noEncontrado = Inicio;
            while (noEncontrado != null)
            {
                // Returns the first node from the head whose value equals objeto, or null if none
                // does, including on an empty list.
                if (!noEncontrado.Valor.Equals(objeto))
                    noEncontrado = noEncontrado.Proximo;
                else
                    return noEncontrado;
            }

            return null;
        }


        //Insere no fim da lista encadeada
        public void InsereFim(T elemento)
        {
            var no = new UtilitarioNoEncadeado<T>();
            no.Valor = elemento;
            // On an empty list the single node is both head and tail.
            if (Inicio == null)
            {
                Inicio = no;
                Fim = no;

            }
            else
            {
                Fim.Proximo = no;
                no.Anterior = Fim;
                Fim = no;
            }

        }

        //Excluir um elemento
        public void Excluir(T elemento)
        {
            var pesquisa = Pesquisa(elemento);
            if (pesquisa == null)
                return;
            // Only the first matching node is removed; removing the only node leaves both head and
            // tail null.
            if (pesquisa.Proximo != null)
                pesquisa.Proximo.Anterior = pesquisa.Anterior;
            if (Fim == pesquisa)
                Fim = pesquisa.Anterior;
            if (pesquisa.Anterior != null)
                pesquisa.Anterior.Proximo = pesquisa.Proximo;
            if (Inicio == pesquisa)
                Inicio = pesquisa.Proximo;

        }

        public void ConverteparaLista(IList<T> lista)
        {
            // Appends in list order after any existing nodes; the list is not cleared first.
            foreach (var obj in lista)
            {
                InsereFim(obj);
            }
        }

    }
}
