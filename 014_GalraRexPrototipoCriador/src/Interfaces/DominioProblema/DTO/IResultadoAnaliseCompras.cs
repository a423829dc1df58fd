using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO {
    /// <summary>
    /// Define as operações comuns utilizadas em um resultado de analise de compras
    /// </summary>
    public interface IResultadoAnaliseCompras {
        #region Propriedades


        /// <summary>
        /// Obtém ou define o valor do CodigoProduto
        /// </summary>
        string CodigoProduto {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Quantidade
        /// </summary>
        string Quantidade {
            // Quantity is held as a string, so callers must parse it before doing arithmetic.
            get;
            set;
        }

        #endregion
    }
}
