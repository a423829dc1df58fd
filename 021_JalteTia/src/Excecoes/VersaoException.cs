/*
 * Exception for a value that does not match the versioning policy, with the offending value placed
 * in the message. The protected constructor and the explicit GetObjectData delegate serialization
 * to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace JalteTia.Excecoes
{
    #region Documentação

    /// <summary>
    /// Classe que representa uma Exceção no formato de versão
    /// </summary>
    /// <alteracoes>
    /// Data de Criação: 26-5-2009
    /// </alteracoes>

    #endregion

    public class VersaoException : Exception, ISerializable
    {
        public VersaoException(string valor)
            : base(String.Format("Não representa uma numeração de versão que atende à política de versionamento {0}",valor))
        {
        }

        /// <summary>
        /// The cause text is the InnerException message of ex followed by a period when ex has one,
        /// otherwise ex.Message with no period, so the first wrapped cause is reported.
        /// </summary>
        public VersaoException(string valor, Exception ex)
            : base(String.Format("Formação da numeração incorreta {0}, {1}", valor, "devido a " + (ex.InnerException == null ? ex.Message : ex.InnerException.Message + ".")))
        {
        }

        protected VersaoException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

    }
}
