using System;

namespace JalteTia.Utilitarios.GoldParser.commons
{

    /// <summary>
    /// This is just a simple Utility class with a few functions
    /// to compare objects.
    /// </summary>
    public sealed class Util
    {
        private Util()
        {
        }

        #region Method: public static TripleState EqualsNoState(object first, object second)

        /// <summary>
        /// Returns whether two objects are equal of a certain state.
        /// </summary>
        /// <param name="first">The first object to compare.</param>
        /// <param name="second">The second object to compare.</param>
        /// <returns>
        /// <ul>
        ///   <li>TripleState.TRUE if the objects are the same.
        ///   <li>TripleState.UNKNOWN if the objects belong to the same class,
        ///       either object is <code>null</code>, but the objects do
        ///       not refer to the same (null) reference.
        ///   <li>TripleState.FALSE if the objects do not belong to the same class.
        /// </ul>
        /// </returns>
        public static TripleState EqualsNoState(object first, object second)
        {
            // The same reference, or both null, gives TRUE.
            if (first == second)
                return TripleState.TRUE;

            // Exactly one null gives FALSE in this code.
            if (first == null)
                return TripleState.FALSE;

            if (second == null)
                return TripleState.FALSE;

            // The runtime types must match exactly, so a subclass counts as a different class. Two
            // distinct objects of one type give UNKNOWN, and the caller must compare their state.
            if (first.GetType().Equals(second.GetType()))
                return TripleState.UNKNOWN;

            return TripleState.FALSE;
        }

        #endregion
    }
}
