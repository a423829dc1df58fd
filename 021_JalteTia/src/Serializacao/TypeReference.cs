/*
 * Wraps a non-null Type so that the serializer writes it as a SABREref index.
 */
using System;

namespace JalteTia.Serializacao
{
    class TypeReference
    {
        public TypeReference(Type Type)
        {
            if (Type == null)
            {
                throw new ApplicationException("Não é possível referenciar um tipo nulo.");
            }
            _Type = Type;
        }

        public Type Type
        {
            get { return _Type; }
        }

        private Type _Type;
    }
}
