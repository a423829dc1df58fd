/*
 * Node of the doubly linked list: a value plus links to the next and previous nodes.
 */
namespace JalteTia.Utilitarios.Utilitarios_de_Ordenacao
{
    public class UtilitarioNoEncadeado<T>
    {
        public T Valor { get; set; }
        public UtilitarioNoEncadeado<T> Proximo { get; set; }
        public UtilitarioNoEncadeado<T> Anterior { get; set; }
    }
}
