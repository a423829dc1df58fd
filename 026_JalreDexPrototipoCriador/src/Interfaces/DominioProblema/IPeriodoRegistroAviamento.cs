/*
 * Describes a named registration period of one company, from Inicio to Termino, with a status and
 * an Expirado() check.
 */
using System;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IPeriodoRegistroAviamento
    {
        #region Propriedades
        long Codigo { get; set; }
        /// <summary>
        /// Non-nullable, so an unset Inicio or Termino reads as DateTime.MinValue rather than null.
        /// </summary>
        DateTime Inicio { get; set; }
        DateTime Termino { get; set; }
        string Nome { get; set; }
        EStatusPeriodoRegistroAviamento Status { get; set; }
        IEmpresa Empresa { get; set; }

        #endregion

        #region Operações
        bool Expirado();
        #endregion
    }
}
