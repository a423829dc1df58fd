using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque {
    /// <summary>
    /// Define as operações comuns utilizadas em um ItemInventario
    /// </summary>
    public interface IItemInventario
    {
        #region Propriedades

        /// <summary>
        /// Quantidade
        /// </summary>
        decimal Quantidade
        {
            get;
            set;
        }

        /// <summary>
        /// Custo
        /// </summary>
        decimal Custo
        {
            get;
            set;
        }

        /// <summary>
        /// PrecoCompra
        /// </summary>
        decimal PrecoCompra
        {
            get;
            set;
        }

        /// <summary>
        /// Alterado
        /// </summary>
        bool Alterado
        {
            get;
            set;
        }

        /// <summary>
        /// Produto
        /// </summary>
        IProduto Produto { get; set; }

        /// <summary>
        /// Propriedade Inventario
        /// </summary>
        IInventario Inventario { get; set; }
        #endregion
    }
}
