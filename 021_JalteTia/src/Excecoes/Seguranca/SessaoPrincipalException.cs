/*
 * Exception for a session object that cannot be converted to the given type, with the type named
 * in the message. The two-argument form appends "devido a" and the inner exception's own
 * InnerException message plus a period, or else its Message with no period. GetObjectData only
 * delegates to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace JalteTia.Excecoes.Seguranca
{
    public class SessaoPrincipalException : Exception, ISerializable
    {
        public SessaoPrincipalException(Type tipo)
            : base(String.Format("Erro ao tentar converter o objeto da sessão para o tipo {0}", tipo))
        {
        }

        public SessaoPrincipalException(Type tipo, Exception ex)
            : base(String.Format("Erro ao tentar converter o objeto da sessão para o tipo {0}, {1}", tipo, "devido a " + (ex.InnerException == null ? ex.Message : ex.InnerException.Message + ".")))
        {
        }

        protected SessaoPrincipalException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

    }
}
