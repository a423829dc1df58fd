/*
 * Describes the optical prescription register term screen, which holds RT code and name, the term
 * type and a company code, and issues the term.
 */
using System;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Interfaces.CIH
{
    public interface IFrmTermoRegistroReceituarioOptico : ITela
    {
        string CodigoRT { get; set; }
        string NomeRT { get; set; }
        ETipoTermoRegistroReceituarioOptico TipoTermo { get; set; }

        long ObtenhaCodigoEmpresa();

        /// <summary>
        /// Issues the term from the company, the RT, the type and reference enums, a page count and
        /// a DateTime period.
        /// </summary>
        void EmitirTermoRegistroReceituarioOptico(IEmpresa empresa, IResponsavelTecnico responsavelTecnico, ETipoTermoRegistroReceituarioOptico tipoTermo, EReferenciaTermoRegistroReceituarioOptico referencia, long numeroPaginas, DateTime dataInicial, DateTime dataFinal);
    }
}
