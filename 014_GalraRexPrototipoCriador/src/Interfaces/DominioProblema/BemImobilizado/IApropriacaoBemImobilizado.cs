using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado {
    /// <summary>
    /// Define as operações comuns utilizadas em um ApropriacaoBemImobilizado
    /// </summary>
    public interface IApropriacaoBemImobilizado {
        #region Propriedades

        /// <summary>
        /// Asset movements covered by this appropriation period, bounded by DataInicio and
        /// DataFinal below.
        /// </summary>
        IList<IMovimentacaoBemImobilizado> Movimentacoes {
            get;
            set;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da Codigo
        /// </summary>
        long Codigo {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da DataInicio
        /// </summary>
        DateTime DataInicio {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da DataFinal
        /// </summary>
        DateTime DataFinal {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da SaldoInicial
        /// </summary>
        double SaldoInicial {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da TotalValorPassivelApropriacao
        /// </summary>
        double TotalValorPassivelApropriacao {
            // Sum of the ValorPassivelApropriacao values of the movements in the period.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da TotalValorSaidasESaidasExportacao
        /// </summary>
        double TotalValorSaidasESaidasExportacao {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da TotalSaidas
        /// </summary>
        double TotalSaidas {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da IndiceParticipacaoSaidas
        /// </summary>
        double IndiceParticipacaoSaidas {
            // Exit share ratio. For example, 80000 in qualifying exits over 100000 in total exits
            // gives 0.8.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ValorApropriacaoICMS
        /// </summary>
        double ValorApropriacaoICMS {
            // With 0.8 as the ratio and 1000 as the appropriable total, the credit comes to 800.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ValorOutrosCreditos
        /// </summary>
        double ValorOutrosCreditos {
            get;
            set;
        }

        #endregion
    }
}
