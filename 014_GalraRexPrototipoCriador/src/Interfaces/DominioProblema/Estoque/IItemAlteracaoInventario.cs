using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque {
    /// <summary>
    /// Define as operações comuns utilizadas em um ItemAlteracaoInventario
    /// </summary>
    public interface IItemAlteracaoInventario
    {
        #region Propriedades

        /// <summary>
        /// Identificador
        /// </summary>
        long Identificador { get; set; }

        /// <summary>
        /// DataAlteracao
        /// </summary>
        DateTime DataAlteracao { get; set; }

        /// <summary>
        /// Produto
        /// </summary>
        IProduto Produto { get; set; }

        /// <summary>
        /// State of the change applied to the item.
        /// </summary>
        ETipoSituacaoAlteracaoItemInventario TipoSituacaoAlteracaoItem { get; set; }

        #endregion
    }
}
