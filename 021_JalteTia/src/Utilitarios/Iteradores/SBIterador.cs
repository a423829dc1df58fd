/*
 * Abstract base that is both an enumerator and an enumerable over T, so one object can be stepped
 * through directly or handed to foreach. Subclasses supply Dispose, Current, MoveNext, Reset and
 * the generic GetEnumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace JalteTia.Utilitarios.Iteradores
{
    public abstract class SBIterador<T> : IEnumerator<T>, IEnumerable<T>
    {
        #region IDisposable Members

        public abstract void Dispose();

        #endregion

        #region IEnumerator<T> Members

        public abstract T Current
        {
            get;
        }

        public abstract bool MoveNext();

        public abstract void Reset();

        #endregion

        #region IEnumerator Members


        /// <summary>
        /// Each subclass decides whether this returns the same instance or a fresh enumerator.
        /// </summary>
        public abstract IEnumerator<T> GetEnumerator();

        object IEnumerator.Current
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

   
    }
}
