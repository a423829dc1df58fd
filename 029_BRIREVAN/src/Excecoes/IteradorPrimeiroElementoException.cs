/*
 * Exception with a fixed message saying an iterator is not at its first position. It takes no
 * arguments, and its serialization members only forward to ApplicationException, adding no data of
 * their own.
 */
using System;
using System.Runtime.Serialization;

namespace BRIREVAN.Excecoes
{
    public class IteradorPrimeiroElementoException : ApplicationException, ISerializable
    {

        public  IteradorPrimeiroElementoException()
            : base("Iterador não se encontra na primeira posição!")
        {
        }

        protected IteradorPrimeiroElementoException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
 
    }
}
