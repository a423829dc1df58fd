using System;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado {
    /// <summary>
    /// Define as operações comuns utilizadas em um DocumentoFiscal
    /// </summary>
    public interface IDocumentoFiscal {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da EIndicadorEmitenteFiscal
        /// </summary>
        EIndicadorEmitenteFiscal EIndicadorEmitenteFiscal {
            // Tells which party issued the fiscal document.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Fornecedor
        /// </summary>
        IFornecedor Fornecedor {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ModeloDocumentoFiscal
        /// </summary>
        long ModeloDocumentoFiscal {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Serie
        /// </summary>
        long Serie {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da NumeroDocumentoFiscal
        /// </summary>
        long NumeroDocumentoFiscal {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ChaveDocumentoFiscal
        /// </summary>
        string ChaveDocumentoFiscal {
            // Access key of the electronic document, stored as a string because it is a long digit
            // sequence.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da DataEmissao
        /// </summary>
        DateTime DataEmissao {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da NumeroItem
        /// </summary>
        long NumeroItem {
            // Item position within the fiscal document, used together with Produto to identify the
            // acquired good.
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

        #endregion
    }
}
