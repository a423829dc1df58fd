using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace JalteTia.Utilitarios.Utilitarios_de_Ordenacao.Colecoes
{
    /// <summary>
    /// This class is a standard implementation of the generic IComparer interface that uses a PropertyDescriptor (from reflection) to compare two objects of the same type.
    /// </summary>
    /// <typeparam name="T">Type of the objects to compare</typeparam>
    public class PropertyComparer<T> : IComparer<T>
    {
        #region Fields

        /// <summary>
        /// Saves the sort direction for the comparison. If true the value is sorted descending, if false the value is sorted ascending.
        /// </summary>
        private readonly bool m_descending;

        /// <summary>
        /// Contains a reference to the property used for the comparison.
        /// </summary>
        private readonly PropertyDescriptor m_property;

        #endregion //Fields


        #region Properties

        /// <summary>
        /// The sort direction for the comparison. If true the value is sorted descending, if false the value is sorted ascending.
        /// </summary>
        public bool Descending => m_descending;

        /// <summary>
        /// The property this comparer uses for the comparison.
        /// </summary>
        public PropertyDescriptor Property => m_property;

        #endregion //Properties


        #region Constructor

        /// <summary>
        /// Creates a new instance of the generic PropertyComparer.
        /// </summary>
        /// <param name="property">The property that this comparer uses for the comparison.</param>
        /// <param name="descending">The sort direction for the comparison. If true the value is sorted descending, if false the value is sorted ascending.</param>        
        public PropertyComparer(PropertyDescriptor property, bool descending)
        {
            if (property == null) throw new ArgumentNullException("property");

            m_descending = descending;
            m_property = property;
        }

        #endregion //Constructor


        #region IComparer<T> Members

        /// <summary>
        /// Property values are read through the descriptor on every comparison.
        /// </summary>
        public int Compare(T x, T y)
        {
            // Comparer.Default puts null before any value and otherwise uses IComparable. It
            // throws ArgumentException when neither value implements it.
            var retorno = Comparer.Default.Compare(RuntimeHelpers.GetObjectValue(m_property.GetValue((object) x)), RuntimeHelpers.GetObjectValue(m_property.GetValue((object) y)));

            // checked makes negating int.MinValue throw OverflowException. Without it the result
            // would stay int.MinValue and keep the ascending sign.
            return m_descending ? checked(0 - retorno) : retorno;
        }

        #endregion
    }

}
