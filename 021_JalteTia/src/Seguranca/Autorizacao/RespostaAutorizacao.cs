/*
 * Immutable result of an authorization check: an outcome value and a message. The constructor sets
 * both, and they are exposed as read-only properties; Serializable allows binary serialization to
 * copy the object.
 */
using System;
using JalteTia.Enumeradores.Seguranca;

namespace JalteTia.Seguranca.Autorizacao
{
    [Serializable]
    public class RespostaAutorizacao
    {
        #region Declaração de Variaveis
        /// <summary>
        /// There are no setters, so these fields change only in the constructor.
        /// </summary>
        private EnumeradorRespostaAutorizacao _EnumRespostaAutorizacao;
        private string _Mensagem;
        #endregion

        #region Métodos Publicos Principais
        public RespostaAutorizacao(EnumeradorRespostaAutorizacao EnumRespostaAutorizacao,
                                   string Mensagem)
        {
            _EnumRespostaAutorizacao = EnumRespostaAutorizacao;
            _Mensagem = Mensagem;
        }
        #endregion

        #region Propriedades Publicas
        public EnumeradorRespostaAutorizacao EnumRespostaAutorizacao
        {
            get { return _EnumRespostaAutorizacao; }
        }

        public string Mensagem
        {
            get { return _Mensagem; }
        }
        #endregion
    }
}
