#region Sistema

using System;
using System.Runtime.Serialization;

#endregion


namespace JalteTia.Excecoes.Contexto
{
    /// <summary>
    /// Representa uma exceção quando ocorrer erro no Gerenciador de Contexto
    /// </summary>
    public class GerenteContextoException : AplicacaoException
    {
        #region [Construtores]
        /// <summary>
        /// Construtor que recebe o nome do contexto do módulo
        /// </summary>
        /// <param name="nomeContextoModulo"></param>
        public GerenteContextoException(string nomeContextoModulo)
            : base("GerenteContexto", "Erro ao obter o contexto do módulo " + nomeContextoModulo) { }

        /// <summary>
        /// Construtor que recebe o nome do contexto do módulo e a mensagem
        /// </summary>
        /// <param name="nomeContextoModulo"></param>
        /// <param name="mensagem"></param>
        public GerenteContextoException(string nomeContextoModulo, string mensagem)
            : base("GerenteContexto", "Erro ao obter o contexto do módulo " + nomeContextoModulo + ": " + mensagem) { }

        /// <summary>
        /// Construtor que recebe a exceção
        /// </summary>
        /// <param name="nomeContextoModulo"></param>
        /// <param name="exceptionInterno"></param>
        public GerenteContextoException(string nomeContextoModulo, Exception exceptionInterno)
            : base("GerenteContexto", "Erro ao obter o contexto do módulo " + nomeContextoModulo + " de onde pode ser a causa " + "devido a " + (exceptionInterno.InnerException == null ? exceptionInterno.Message : exceptionInterno.InnerException.Message + ".")) { }

        /// <summary>
        /// Needed so the exception can be deserialized across remoting boundaries.
        /// </summary>
        protected GerenteContextoException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        #endregion

    }
}
