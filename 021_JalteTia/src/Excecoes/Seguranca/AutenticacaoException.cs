using System;

namespace JalteTia.Excecoes.Seguranca
{
    /// <summary>
    /// Raised when the principal is not authenticated.
    /// </summary>
    [Serializable]
    public class AutenticacaoException : AplicacaoException
    {
        public AutenticacaoException()
            : base("Autenticacao", "Usuário não autenticado.") { }
    }
}
