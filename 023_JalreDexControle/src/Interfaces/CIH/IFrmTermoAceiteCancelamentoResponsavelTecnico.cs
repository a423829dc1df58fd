/*
 * Describes the RT acceptance or cancellation term screen. It holds RT code and name, a term date
 * and type, a company list with its selected entry, and a call that issues the term.
 */
using System;
using System.Collections.Generic;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Apresentacao.Interfaces;

namespace JalreDex.Controle.Interfaces.CIH
{
    public interface IFrmTermoAceiteCancelamentoResponsavelTecnico : ITela
    {
        string CodigoRT { get; set; }
        string NomeRT { get; set; }
        string DataTermo { get; set; }
        ETipoTermoResponsavelTecnico TipoTermo { get; set; }

        /// <summary>
        /// A caller loads the list first and then reads the chosen company's code from
        /// ObtenhaCodigoEmpresaSelecionada.
        /// </summary>
        void CarregueListaEmpresas(IList<IEmpresa> lista);
        long ObtenhaCodigoEmpresaSelecionada();

        /// <summary>
        /// Takes whole IEmpresa and IResponsavelTecnico objects plus a DateTime, whereas the
        /// screen's own fields are strings.
        /// </summary>
        void EmitirTermoAceiteCancelamento(IEmpresa empresa, IResponsavelTecnico responsavelTecnico, DateTime dataEmissao, ETipoTermoResponsavelTecnico tipoTermo);
    }
}
