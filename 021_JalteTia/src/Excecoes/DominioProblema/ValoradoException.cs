using System;

namespace JalteTia.Excecoes
{
    /// <summary>
    /// Raised when a valued document number (CPF, CNPJ) cannot be checked.
    /// </summary>
    [Serializable]
    public class ValoradoException : AplicacaoException
    {
        public ValoradoException(string valor)
            : base("Valorado", "O valor " + valor + " é inválido.") { }
    }
}
