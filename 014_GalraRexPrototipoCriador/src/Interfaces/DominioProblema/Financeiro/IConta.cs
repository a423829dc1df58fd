using System;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Seguranca.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro {
    /// <summary>
    /// Define as operações comuns utilizadas em um Conta
    /// </summary>
    public interface IConta {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da Empresa
        /// </summary>
        IEmpresa Empresa {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Sequencia
        /// </summary>
        long Sequencia {
            // Sequence number of the account within its company.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Status
        /// </summary>
        string Status {
            // Status is free text, so its values are not checked by type.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da TipoDocumento
        /// </summary>
        ITipoDocumento TipoDocumento {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da NumeroDuplicata
        /// </summary>
        string NumeroDuplicata {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da DataEntrada
        /// </summary>
        DateTime DataEntrada {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da DataEmissao
        /// </summary>
        DateTime DataEmissao {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da DataVencimento
        /// </summary>
        DateTime DataVencimento {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da DataProrrogacao
        /// </summary>
        DateTime DataProrrogacao {
            // Extended due date, held separately so the original DataVencimento is kept.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da DataHora
        /// </summary>
        DateTime DataHora {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da DataPrevisao
        /// </summary>
        DateTime DataPrevisao {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Banco
        /// </summary>
        string Banco {
            // Bank details are plain strings, separate from the Portador entity.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Agencia
        /// </summary>
        string Agencia {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da ContaCorrente
        /// </summary>
        string ContaCorrente {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Fornecedor
        /// </summary>
        IFornecedor Fornecedor {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Usuario
        /// </summary>
        ICredencial Usuario {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da TipoPessoa
        /// </summary>
        string TipoPessoa {
            // Person type is text, not an enumeration.
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da Portador
        /// </summary>
        IBanco Portador {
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
        /// Obtém ou define o valor da NumeroNotaFiscal
        /// </summary>
        string NumeroNotaFiscal {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor da SerieNotaFiscal
        /// </summary>
        string SerieNotaFiscal {
            get;
            set;
        }

        /// <summary>
        /// Obtém ou define o valor do OrigemTitulo
        /// </summary>
        EOrigemTitulo OrigemTitulo {
            // Origin of the bill, which tells how the account was created.
            get;
            set;
        }

        /// <summary>
        /// Face value of the account.
        /// </summary>
        decimal Valor {
            get;
            set;
        }
        #endregion
    }
}
