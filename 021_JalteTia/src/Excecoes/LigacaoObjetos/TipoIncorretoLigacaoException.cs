using System;

namespace JalteTia.Excecoes.LigacaoObjetos
{
    /// <summary>
    /// Raised by LigadorObjeto when a bound value cannot be converted to its property's type.
    /// </summary>
    [Serializable]
    public class TipoIncorretoLigacaoException : AplicacaoException
    {
        public TipoIncorretoLigacaoException(string nomeTipo)
            : base("TipoIncorretoLigacao", "O valor informado não pode ser convertido para o tipo " + nomeTipo + ".") { }
    }
}
