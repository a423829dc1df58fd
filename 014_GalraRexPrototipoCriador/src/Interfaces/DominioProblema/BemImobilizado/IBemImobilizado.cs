using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado {
    /// <summary>
    /// Define as operações comuns utilizadas em um BemImobilizado
    /// </summary>
    public interface IBemImobilizado {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da Codigo
        /// </summary>
        long Codigo {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Produto
        /// </summary>
        IProduto Produto {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ETipoMercadoria
        /// </summary>
        ETipoMercadoria ETipoMercadoria {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da BemPrincipal
        /// </summary>
        IBemImobilizado BemPrincipal {
            // Links a component asset to a main asset; the self-reference allows asset
            // hierarchies.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da NumeroParcelas
        /// </summary>
        int NumeroParcelas {
            // Number of instalments over which the asset's credit is appropriated.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Nome
        /// </summary>
        string Nome {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da CodigoContaContabil
        /// </summary>
        int CodigoContaContabil {
            get;
            set;
        }

        #endregion
    }
}
