using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Seguranca.Interfaces;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro {
    /// <summary>
    /// Define as operações comuns utilizadas em um ContaPagar
    /// </summary>
    public interface IContaPagar : IConta {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor do Restante do valor da conta
        /// </summary>
        decimal ValorRestante {
            // Amount still to pay; starts at Valor and decreases as payments are made.
            get;
            set;
        }

        #endregion
    }
}
