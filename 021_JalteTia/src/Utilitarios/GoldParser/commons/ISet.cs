using System;
using System.Collections;

namespace JalteTia.Utilitarios.GoldParser.commons
{
    /// <summary>Collection of objects that does not allow duplicates.
    /// </summary>
    public interface ISet : ICollection
    {
        // Adds the specified object to this Set, if it doesn't already exist.
        void Add(Object obj);

        /// <summary>
        /// Removes every element from the set.
        /// </summary>
        void Clear();

        // Returns true if the object belongs to this Set
        bool Contains(Object obj);

        // Removes the specific object from this Set.
        void Remove(Object obj);
    }

}
