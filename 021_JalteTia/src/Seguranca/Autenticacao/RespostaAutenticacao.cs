/*
 * Immutable result of an authentication: an outcome value, a message and the user's credential,
 * each read through a method.
 */
using JalteTia.Enumeradores.Seguranca;
using System;
using JalteTia.Seguranca.Interfaces;

namespace JalteTia.Seguranca.Autenticacao
{
    [Serializable]
    public class RespostaAutenticacao
    {
        private EnumeradorResposta _enumeradorResposta;
        private string _mensagem;
        /// <summary>
        /// Because this is a field of a Serializable class, the credential object must itself be
        /// serializable whenever the response is serialized.
        /// </summary>
        private ICredencial _credencial;

        public RespostaAutenticacao(EnumeradorResposta acao, string mensagem, ICredencial credencial)
        {
            _enumeradorResposta = acao;
            _mensagem = mensagem;
            _credencial = credencial;
        }

        public EnumeradorResposta Acao()
        {
            return _enumeradorResposta;
        }

        public string Mensagem()
        {
            return _mensagem;
        }

        public ICredencial Usuario()
        {
            return _credencial;
        }
    }
}
