using System;
using JalteTia.Seguranca.Interfaces;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque {

    /// <summary>
    /// Define as operações comuns utilizadas em um ContagemBalanco
    /// </summary>
    public interface IContagemBalanco {
        #region Propriedades

        /// <summary>
        /// Identificador
        /// </summary>
        long Identificador {
            get;
            set;
        }

        /// <summary>
        /// DataContagem
        /// </summary>
        DateTime DataContagem {
            get;
            set;
        }

        /// <summary>
        /// Descricao
        /// </summary>
        string Descricao {
            get;
            set;
        }

        /// <summary>
        /// Status
        /// </summary>
        EBalancoStatus Status {
            get;
            set;
        }

        /// <summary>
        /// Usuario
        /// </summary>
        ICredencial Usuario {
            get;
            set;
        }

        /// <summary>
        /// BalancoEstoque
        /// </summary>
        IBalancoEstoque BalancoEstoque {
            get;
            set;
        }

        /// <summary>
        /// Number of this counting round within its stock count.
        /// </summary>
        long Contagem {
            get;
            set;
        }
        #endregion
    }
}
