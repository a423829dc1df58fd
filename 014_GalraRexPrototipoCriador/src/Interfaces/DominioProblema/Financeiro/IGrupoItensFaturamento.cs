using System.Collections.Generic;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro {

    /// <summary>
    /// Define as operações comuns utilizadas em GrupoItensFaturamento
    /// </summary>
    public interface IGrupoItensFaturamento {
        #region Propriedades

        /// <summary>
        /// Codigo
        /// </summary>
        long Codigo {
            get;
            set;
        }

        /// <summary>
        /// NotaFiscal
        /// </summary>
        INotaFiscal NotaFiscal {
            // Each billing group produces one invoice.
            get;
            set;
        }

        /// <summary>
        /// Faturamento
        /// </summary>
        IFaturamentoPedido Faturamento {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Itens que estão cadastrados no objeto
        /// </summary>
        IList<IItemFaturamentoPedido> Itens {
            get;
            set;
        }

        /// <summary>
        /// Accounts for this group only; the billing also has an overall Contas list.
        /// </summary>
        IList<IConta> Contas {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Total of this group's items.
        /// </summary>
        decimal Valor();
    }
}
