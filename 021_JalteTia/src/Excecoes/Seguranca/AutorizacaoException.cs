using System;

namespace JalteTia.Excecoes.Seguranca
{
    /// <summary>
    /// Raised when the principal is not authorized for the demanded action.
    /// </summary>
    [Serializable]
    public class AutorizacaoException : AplicacaoException
    {
        public AutorizacaoException()
            : base("Autorizacao", "Usuário não autorizado.") { }
    }
}
