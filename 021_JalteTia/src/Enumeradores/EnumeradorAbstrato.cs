using System;
using System.Collections.Generic;
using System.Reflection;

namespace JalteTia.Enumeradores
{
    /// <summary>
    /// Base of the framework's enumerators: an item has an Id of any type and a description. The
    /// items of T are the public static properties and fields of T whose type is T (or derives from
    /// it); they are read each time, so items are compared by Id and never by reference.
    /// </summary>
    [Serializable]
    public abstract class EnumeradorAbstrato<T> : IEnumeradorSeguro
    {
        private object _id;
        private string _descricao;

        protected EnumeradorAbstrato(object Id)
        {
            _id = Id;
        }

        protected EnumeradorAbstrato(object Id, string Descricao)
            : this(Id)
        {
            _descricao = Descricao;
        }

        public object Id
        {
            get { return _id; }
        }

        public string Descricao
        {
            get { return _descricao; }
        }

        /// <summary>
        /// The Id as an integer, for switches and interop; "01" gives 1.
        /// </summary>
        public int Identificador
        {
            get { return Convert.ToInt32(_id); }
        }

        public static IList<T> ObtenhaTodos()
        {
            return ObtenhaTodos(typeof(T));
        }

        public static IList<T> ObtenhaTodos(Type tipo)
        {
            IList<T> itens = new List<T>();
            foreach (PropertyInfo propriedade in tipo.GetProperties(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
                if (typeof(T).IsAssignableFrom(propriedade.PropertyType) && propriedade.GetIndexParameters().Length == 0)
                    itens.Add((T)propriedade.GetValue(null, null));
            foreach (FieldInfo campo in tipo.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
                if (typeof(T).IsAssignableFrom(campo.FieldType))
                    itens.Add((T)campo.GetValue(null));
            return itens;
        }

        /// <summary>
        /// The item whose Id equals the given one (same type of value: the short 1 is not the
        /// string "1"), else the item so described; null when none.
        /// </summary>
        public static T ObtenhaItem(object id)
        {
            return ObtenhaItem(typeof(T), id);
        }

        public static T ObtenhaItem(Type tipo, object id)
        {
            IList<T> itens = ObtenhaTodos(tipo);
            foreach (T item in itens)
                if (item != null && Equals(((IEnumeradorSeguro)item).Id, id))
                    return item;
            foreach (T item in itens)
                if (item != null && id is string && Equals(((IEnumeradorSeguro)item).Descricao, id))
                    return item;
            return default(T);
        }

        public static bool IsNull(EnumeradorAbstrato<T> item)
        {
            return ReferenceEquals(item, null) || item.Id == null;
        }

        public override bool Equals(object obj)
        {
            EnumeradorAbstrato<T> outro = obj as EnumeradorAbstrato<T>;
            return !ReferenceEquals(outro, null) && Equals(_id, outro._id);
        }

        public override int GetHashCode()
        {
            return _id == null ? 0 : _id.GetHashCode();
        }

        public override string ToString()
        {
            return _descricao;
        }

        public static bool operator ==(EnumeradorAbstrato<T> a, EnumeradorAbstrato<T> b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(EnumeradorAbstrato<T> a, EnumeradorAbstrato<T> b)
        {
            return !(a == b);
        }
    }
}
