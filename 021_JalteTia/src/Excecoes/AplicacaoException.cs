/*
 * Base application exception whose message is localized: the constructor looks the index up
 * through Cultura.ObtenhaMensagem and uses that text. The protected constructor supports
 * deserialization.
 */
using System;
using System.Runtime.Serialization;
using JalteTia.Globalizacao;
using JalteTia.Utilitarios;

namespace JalteTia.Excecoes
{
    #region Documentação

    /// <summary>
    /// Classe para Trabalhar com Exceção da Aplicação.
    /// </summary>
    /// <alteracoes>
    ///  Data de Criação: 10/10/2008
    /// </alteracoes>
    #endregion
    public class AplicacaoException : ApplicationException
    {
        #region [Construtor]
        public AplicacaoException(string indiceDeGlobalizacao, string mensagemPadrao) : base(ObtenhaMensagem(indiceDeGlobalizacao, mensagemPadrao)){}

        protected AplicacaoException(SerializationInfo info, StreamingContext context) : base(info, context){}
        #endregion

        #region [Métodos]
        private static string ObtenhaMensagem(string indiceDeGlobalizacao, string mensagemPadrao)
        {
            var rotulo = Cultura.ObtenhaMensagem(indiceDeGlobalizacao);
            // When the lookup returns null or empty, the given default message becomes the
            // exception message instead.
            if(string.IsNullOrEmpty(rotulo)) rotulo = mensagemPadrao;
            return rotulo;
        }

        #endregion
    }
}
