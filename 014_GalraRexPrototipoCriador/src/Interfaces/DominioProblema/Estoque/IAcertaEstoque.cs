using System;
using JalteTia.Seguranca.Interfaces;

using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque {
    /// <summary>
    /// Define as operações comuns utilizadas em um AcertaEstoque
    /// </summary>
    public interface IAcertaEstoque {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da Produto
        /// </summary>
        IProduto Produto {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da QuantidadeAnterior
        /// </summary>
        decimal QuantidadeAnterior {
            // Quantities before and after the adjustment, each in units and in boxes (the Cx
            // suffix).
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da QuantidadeAnteriorCx
        /// </summary>
        decimal QuantidadeAnteriorCx {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da QuantidadeAlterada
        /// </summary>
        decimal QuantidadeAlterada {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da QuantidadeAlteradaCx
        /// </summary>
        decimal QuantidadeAlteradaCx {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Motivo
        /// </summary>
        string Motivo {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Data
        /// </summary>
        DateTime Data {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Horario
        /// </summary>
        string Horario {
            // The time is kept as a string apart from Data, so the two must be combined when the
            // exact moment is needed.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Usuario
        /// </summary>
        ICredencial Usuario {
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

        #endregion
    }
}
