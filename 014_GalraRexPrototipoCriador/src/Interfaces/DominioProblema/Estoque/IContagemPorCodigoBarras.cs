namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque {
    /// <summary>
    /// Define as operações comuns utilizadas em um IContagemPorCodigoBarras
    /// </summary>
    public interface IContagemPorCodigoBarras {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da QuantidadeContada
        /// </summary>
        decimal QuantidadeContada {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor do ContagemBalanco
        /// </summary>
        IContagemBalanco ContagemBalanco {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor do CodigoBarras
        /// </summary>
        ICodigoBarras CodigoBarras {
            get;
            set;
        }

        /// <summary>
        /// Barcode-based counts link both to the round and to the stock-count item.
        /// </summary>
        long Identificador {
            get;
            set;
        }

        IItemBalanco Itembalanco {
            get;
            set;
        }
        #endregion
    }
}
