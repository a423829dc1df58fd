using System;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado {
    /// <summary>
    /// Define as operações comuns utilizadas em um MovimentacaoBemImobilizado
    /// </summary>
    public interface IMovimentacaoBemImobilizado {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da Codigo
        /// </summary>
        long Codigo {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da BemImobilizado
        /// </summary>
        IBemImobilizado BemImobilizado {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Sequencia
        /// </summary>
        int Sequencia {
            // Order of this movement among the movements of the same asset.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ETipoMovimentacaoBem
        /// </summary>
        ETipoMovimentacaoBem ETipoMovimentacaoBem {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da DataMovimentacao
        /// </summary>
        DateTime DataMovimentacao {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da DocumentoFiscal
        /// </summary>
        IDocumentoFiscal DocumentoFiscal {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ICMSOperacaoPropria
        /// </summary>
        double ICMSOperacaoPropria {
            // The four ICMS components (own operation, tax substitution, freight, rate
            // differential) together make up the asset's creditable tax.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ICMSSubstituicaoTributaria
        /// </summary>
        double ICMSSubstituicaoTributaria {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ICMSFrete
        /// </summary>
        double ICMSFrete {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ICMSDiferencialAliquota
        /// </summary>
        double ICMSDiferencialAliquota {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da NumeroParcela
        /// </summary>
        int NumeroParcela {
            // Which of the asset's NumeroParcelas instalments this movement represents.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ValorPassivelApropriacao
        /// </summary>
        double ValorPassivelApropriacao {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da DataBaixaBem
        /// </summary>
        DateTime? DataBaixaBem {
            // Nullable: null means the asset has not been written off.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Empresa
        /// </summary>
        IEmpresa Empresa {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ApuracaoMensalFeita
        /// </summary>
        bool ApuracaoMensalFeita {
            // Flags a movement already counted in a monthly calculation, so it is not counted
            // twice.
            get;
            set;
        }

        #endregion
    }
}
