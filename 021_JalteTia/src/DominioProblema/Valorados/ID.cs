/*
 * Identifies an object by a numeric value together with the Type it belongs to, so the same number
 * for two different types gives two distinct IDs. Both parts are set once in the constructor and
 * are exposed read-only.
 */
using System;

namespace JalteTia.DominioProblema.Valorados
{
    [System.Serializable]
    public class ID
    {
        private long _valor;
        private Type _tipoDeObjeto;

        public ID(long valor, Type tipoDeObjeto)
        {
            this._valor = valor;
            this._tipoDeObjeto = tipoDeObjeto;
        }

        public Type TipoDeObjeto
        {
            get { return _tipoDeObjeto; }
        }

        public long Valor
        {
            get { return _valor; }
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;
            else if (obj is ID)
            {
                // Equality needs both the value and the type to match. A null type on this
                // instance makes the comparison throw.
                return (this._valor==((ID)obj)._valor && this._tipoDeObjeto.Equals(((ID)obj).TipoDeObjeto));
            }
            else
                return false;
        }

        /// <summary>
        /// Hashes only the value. This stays consistent with Equals, because equal IDs always share
        /// a value.
        /// </summary>
        public override int GetHashCode()
        {
            return this._valor.GetHashCode();
        }

        public override string ToString()
        {
            // Produces text such as "42, " followed by the type's full name.
            return _valor.ToString() + ", " + _tipoDeObjeto.FullName;
        }
    }
}
