/*
 * Issues an opening or closing register term for one company and RT, covering a page count and a
 * DateTime period.
 */
using System;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.Controle.Interfaces.CIH
{
    public interface ITermoAberturaEncerramentoRegistroReceituarioOptico
    {
        /// <summary>
        /// The type and reference enums select the kind of term, and numeroPaginas with the date
        /// pair describe the book it covers.
        /// </summary>
        void EmitirTermo(IEmpresa empresa, IResponsavelTecnico responsavelTecnico,ETipoTermoRegistroReceituarioOptico tipoTermo, EReferenciaTermoRegistroReceituarioOptico referenciaTermo, long numeroPaginas, DateTime dataInicial, DateTime dataFinal);
    }
}
