using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using System.Linq.Expressions;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque {
    /// <summary>
    /// Define as operações comuns utilizadas em um ItemBalanco
    /// </summary>
    public interface IItemBalanco {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da Identificador
        /// </summary>
        long Identificador {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da EstoqueDia
        /// </summary>
        decimal EstoqueDia {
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
        /// Obtém ou define o valor da ContagemItemBalanco
        /// </summary>
        IList<IContagemItemBalanco> ContagemItemBalanco
        {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Balancoestoque
        /// </summary>
        IBalancoEstoque Balancoestoque {
            get;
            set;
        }

        /// <summary>
        /// Quantity and id of the selected count, matching the count marked Selecionado.
        /// </summary>
        decimal QtdeContagemselecionada {
            get;
            set;
        }

        long IdentificadorContagemSelecionada {
            get;
            set;
        }

        /// <summary>
        /// Difference between the selected counted quantity and the day's stock.
        /// </summary>
        decimal Diferencaestoque {
            get;
            set;
        }

        bool Alterado {
            get;
            set;
        }

        /// <summary>
        /// False for items shown without being part of the count.
        /// </summary>
        bool ContidonoBalanco {
            get;
            set;
        }

        IList<IContagemPorCodigoBarras> Contagemcodigobarras {
            get;
            set;
        }
        #endregion
    }
}
