/*
 * Exception raised when a named piece of information does not fit what is required. The name is
 * placed into a fixed Portuguese message, and both serialization members forward to
 * ApplicationException.
 */
using System;
using System.Runtime.Serialization;

namespace BRIREVAN.Excecoes
{
    public class InformacaoInconsistenteException : ApplicationException, ISerializable
    {
        public InformacaoInconsistenteException(String nomeDoComponente)
            :base(string.Format("Informação {0} não está adequada com a necessidade.", nomeDoComponente)) 
        {
        }

        protected InformacaoInconsistenteException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

    }
}
