using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque {
    /// <summary>
    /// Define as operações comuns utilizadas em um Inventario
    /// </summary>
    public interface IInventario {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da Identificador
        /// </summary>
        long Identificador {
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
        /// Obtém ou define o valor da TipoFechamentoInventario
        /// </summary>
        EFechamentoInventario TipoFechamentoInventario {
            // How the inventory was closed.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da DataInventario
        /// </summary>
        DateTime DataInventario {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ItemInventario
        /// </summary>
        IList<IItemInventario> ItemInventario {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ItemAlteracaoInventario
        /// </summary>
        IList<IItemAlteracaoInventario> ItemAlteracaoInventario {
            // Log of changes to items, kept apart from the item list itself.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da AcertoEstoque
        /// </summary>
        IList<IAcertaEstoque> AcertoEstoque
        {
            // Stock adjustments produced by this inventory.
            get;
            set;
        }

        #endregion
    }
}
