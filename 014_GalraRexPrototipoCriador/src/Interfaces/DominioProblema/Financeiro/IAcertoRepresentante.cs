using System;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro {
    /// <summary>
    /// Define as operações comuns utilizadas em um AcertoRepresentante
    /// </summary>
    public interface IAcertoRepresentante
    {
        #region Propriedades

        /// <summary>
        /// Obtém ou define o valor da Empresa
        /// </summary>
        IEmpresa Empresa { get; set; }

        /// <summary>
        /// Obtém ou define o valor da Conta
        /// </summary>
        IConta Conta { get; set; }

        /// <summary>
        /// Obtém ou define o valor da Data
        /// </summary>
        DateTime Data { get; set; }

        /// <summary>
        /// Obtém ou define o valor da Valor
        /// </summary>
        decimal Valor { get; set; }

        /// <summary>
        /// Obtém ou define o valor da Status
        /// </summary>
        string Status { get; set; }

        #endregion
    }
}
