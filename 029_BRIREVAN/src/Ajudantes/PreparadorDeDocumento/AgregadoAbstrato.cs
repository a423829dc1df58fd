/*
 * Copies a list into a dictionary keyed by zero-based position, and the iterator reads items back
 * by that key. CreateIterator passes this collection to the factory, which builds an
 * IteradorDeElemento over it.
 */
using System.Collections.Generic;
using BRIREVAN.Fabricas;

namespace BRIREVAN.Ajudantes.PreparadorDeDocumento
{
    public abstract class AgregadoAbstrato<T>
    {
        public abstract IteradorAbstrato<T> CreateIterator();
    }


    public class AgregadoConcreto<T> : AgregadoAbstrato<T>
    {
        private IDictionary<int, T> _items = new Dictionary<int, T>();

        public AgregadoConcreto(IList<T> colecao)
        {
            var count = 0;
            foreach (var item in colecao)
            {
                // Items keep list order under keys 0 to n-1; for example, three items get keys 0,
                // 1 and 2.
                this[count++] = item;
            }
        }
        public override IteradorAbstrato<T> CreateIterator()
        {
            return FabricaIteradorConcreto.Crie<IteradorDeElemento<T>>(new object[] { this });
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public T this[int index]
        {
            get { return _items[index]; }
            // The setter uses Dictionary.Add, so each index can be assigned only once, and
            // assigning an existing index throws ArgumentException.
            set { _items.Add(index, value); }
        }
    }
}
