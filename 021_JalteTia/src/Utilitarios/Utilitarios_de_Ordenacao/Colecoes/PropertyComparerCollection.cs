using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace JalteTia.Utilitarios.Utilitarios_de_Ordenacao.Colecoes
{
    /// <summary>
    /// This class extends the default implementation of IComparer so that a list of sorted properties can be used for the comparison.
    /// </summary>
    /// <typeparam name="T">Type of the objects to compare</typeparam>
    public class PropertyComparerCollection<T> : IComparer<T>
    {
        #region Fields

        /// <summary>
        /// Contains the sort descriptions used for the comparison.
        /// </summary>
        private readonly ListSortDescriptionCollection m_sorts;

        /// <summary>
        /// Holds one comparer per sort description, in the order given; index 0 is the primary key.
        /// </summary>
        private readonly PropertyComparer<T>[] comparers;

        #endregion //Fields

        #region Properties

        public ListSortDescriptionCollection Sorts => m_sorts;

        /// <summary>
        /// With no sort descriptions there is no primary property, and the direction reports
        /// Ascending.
        /// </summary>
        public PropertyDescriptor PrimaryProperty => comparers.Length == 0 ? null : comparers[0].Property;

        public ListSortDirection PrimaryDirection => comparers.Length == 0
            ? ListSortDirection.Ascending
            : comparers[0].Descending
                ? ListSortDirection.Descending
                : ListSortDirection.Ascending;

        #endregion //Properties

        #region Constructor

        public PropertyComparerCollection(ListSortDescriptionCollection sorts)
        {
            if (sorts == null) throw new ArgumentNullException("sorts");

            m_sorts = sorts;
            var list = new List<PropertyComparer<T>>();

            foreach (ListSortDescription o in sorts)
                list.Add(new PropertyComparer<T>(o.PropertyDescriptor, o.SortDirection == ListSortDirection.Descending));

            comparers = list.ToArray();
        }

        #endregion //Constructor

        #region IComparer<T> Members

        /// <summary>
        /// Keys are tried in order and the first non-zero result wins, so a tie on the first key
        /// falls back to the second. An empty collection treats every pair as equal.
        /// </summary>
        public int Compare(T x, T y)
        {
            var comp = 0;

            for (var i = 0; i <= comparers.Length - 1; i++)
            {
                comp = comparers[i].Compare(x, y);
                if (comp != 0)
                    break;
            }

            return comp;
        }

        #endregion
    }
}
