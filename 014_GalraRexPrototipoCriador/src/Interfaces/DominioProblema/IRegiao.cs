using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    /// <summary>
    /// Define as operações comuns utilizadas em um Regiao
    /// </summary>
    public interface IRegiao
    {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da Descricao
        /// </summary>
        string Descricao
        {
            get;
            set;
        }

        /// <summary>
        /// Numeric key of the region, held separately from the Descricao text.
        /// </summary>
        long Codigo
        {
            get;
            set;
        }
        #endregion
    }
}
