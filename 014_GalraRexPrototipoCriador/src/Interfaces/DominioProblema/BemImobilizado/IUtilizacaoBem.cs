using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado {
    /// <summary>
    /// Define as operações comuns utilizadas em um Utilizacao bem
    /// </summary>
    public interface IUtilizacaoBem {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da BemImobilizado
        /// </summary>
        IBemImobilizado BemImobilizado {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da FuncaoDoBem
        /// </summary>
        string FuncaoDoBem {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da VidaUtil
        /// </summary>
        int VidaUtil {
            // Useful life is an int; the code does not fix its unit.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da CentroCusto
        /// </summary>
        ICentroCusto CentroCusto {
            get;
            set;
        }

        #endregion
    }
}
