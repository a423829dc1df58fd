using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Controles {
    /// <summary>
    /// Define as operações comuns utilizadas em um campo auto complete
    /// </summary>
    public interface ICampoAutoComplete {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da CampoBuscaAutoComplete
        /// </summary>
        bool CampoBuscaAutoComplete {
            // These flags control how this field takes part in an autocomplete search.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da EhLiteral
        /// </summary>
        bool EhLiteral {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da CampoIdentificador
        /// </summary>
        bool CampoIdentificador {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ValorConstante
        /// </summary>
        string ValorConstante {
            // Fixed value for the field, kept next to the EhLiteral flag.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da NomeDoCampo
        /// </summary>
        string NomeDoCampo {
            get;
            set;
        }

        #endregion
    }
}
