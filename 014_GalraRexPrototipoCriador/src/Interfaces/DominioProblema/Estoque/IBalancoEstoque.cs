using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Utilitários;

using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque {
    /// <summary>
    /// Define as operações comuns utilizadas em um Balanco
    /// </summary>
    public interface IBalancoEstoque {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da Identificador
        /// </summary>
        long Identificador {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Observacao
        /// </summary>
        String Observacao {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da DataInicial
        /// </summary>
        DateTime DataInicial {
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
        /// Obtém ou define o valor da Descricao
        /// </summary>
        string Descricao {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Situacao
        /// </summary>
        EBalancoStatus Situacao {
            // Stock-count status; counts use the same EBalancoStatus in their Status property.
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
        /// Obtém ou define o valor da ItensBalanco
        /// </summary>
        IList<IItemBalanco> ItensBalanco {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Contagembalanco
        /// </summary>
        IList<IContagemBalanco> Contagembalanco {
            // A stock count can hold several counting rounds; each item records quantities per
            // round.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da AtualizaEstoque
        /// </summary>
        bool AtualizaEstoque {
            // Indicates whether closing this count writes the counted quantities back to stock.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Alterado
        /// </summary>
        bool Alterado {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// When apenascontidobalanco is true, only items already in the count are loaded; the
        /// default false loads every item matching dadosPesquisa.
        /// </summary>
        void CarregarItensBalanco(MetaDadosPesquisa dadosPesquisa, bool apenascontidobalanco = false);
    }
}
