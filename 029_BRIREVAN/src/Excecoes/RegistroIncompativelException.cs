/*
 * Exception reporting that a record does not match the layout definition, with the given
 * identifier formatted into the message. Serialization is handed entirely to ApplicationException.
 */
using System;
using System.Runtime.Serialization;

namespace BRIREVAN.Excecoes
{
    

    public class RegistroIncompativelException : ApplicationException, ISerializable
    {
        public  RegistroIncompativelException(String identificador)
            : base(string.Format("O registro {0} não está compatível com a definição do Layout.", identificador))
        {
        }

        protected RegistroIncompativelException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
