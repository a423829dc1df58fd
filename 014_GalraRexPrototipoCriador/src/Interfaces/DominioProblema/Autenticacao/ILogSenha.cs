using System;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Seguranca.Interfaces;

using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Autenticacao {
    /// <summary>
    /// Define as operações comuns utilizadas em um LogSenha
    /// </summary>
    public interface ILogSenha {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da DataHora
        /// </summary>
        DateTime DataHora {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Usuario
        /// </summary>
        ICredencial Usuario {
            // The user is an ICredencial, so each log entry is tied to a credential rather than to
            // a plain name.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Historico
        /// </summary>
        string Historico {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da NomeTela
        /// </summary>
        string NomeTela {
            // Name of the screen the entry comes from, kept alongside the free-text Historico.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Observacoes
        /// </summary>
        string Observacoes {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Outros
        /// </summary>
        string Outros {
            get;
            set;
        }

        #endregion
    }
}
