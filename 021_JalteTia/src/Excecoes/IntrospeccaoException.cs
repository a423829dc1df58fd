using System;

namespace JalteTia.Excecoes
{
    /// <summary>
    /// Raised by UtilitarioDeIntrospeccao when an assembly named in the settings cannot be loaded.
    /// </summary>
    [Serializable]
    public class IntrospeccaoException : AplicacaoException
    {
        public IntrospeccaoException(string nomeComponente)
            : base("Introspeccao", "Não foi possível carregar o assembly " + nomeComponente + ".") { }
    }
}
