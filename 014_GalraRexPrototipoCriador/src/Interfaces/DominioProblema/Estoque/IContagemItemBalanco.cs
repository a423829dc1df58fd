namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque {
    /// <summary>
    /// Define as operações comuns utilizadas em um ContagemItemBalanco
    /// </summary>
    public interface IContagemItemBalanco {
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
        /// Obtém ou define o valor do Itembalanco
        /// </summary>
        IItemBalanco Itembalanco {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor do Selecionado
        /// </summary>
        bool Selecionado {
            // Marks the count chosen as the final quantity for its item.
            get;
            set;
        }

        long Identificador {
            get;
            set;
        }
        #endregion
    }
}
