/*
 * Issues an RT acceptance or cancellation term for one company and RT on a given DateTime.
 */
using System;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.Controle.Interfaces.CIH
{
    public interface ITermoAceiteCancelamentoResponsavelTecnico
    {
        /// <summary>
        /// tipoTermo selects between the term kinds that ETipoTermoResponsavelTecnico defines.
        /// </summary>
        void EmitirTermo(IEmpresa empresa, IResponsavelTecnico responsavelTecnico, DateTime dataEmissao, ETipoTermoResponsavelTecnico tipoTermo);
    }
}
