/*
 * Declares what a service-order mapper must offer. That covers save, change and delete, lookup by
 * number or by IMovimentacao, and filtered listings by IEmpresa and date range. It also covers the
 * technician checklist query and the acceptance and conferencia writes done by an
 * IResponsavelTecnico. Types come from the JalreDex, GalraRex and DradaRix domain namespaces, so
 * any unqualified name in a new member must still resolve to exactly one type.
 */
#region Bibliotecas
using System;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

#endregion

namespace JalreDex.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorOrdemServicoPrescricao
    {
        IOrdemServico Salvar(IOrdemServico ordemServico);

        IOrdemServico Alterar(IOrdemServico ordemServico);

        bool Excluir(IOrdemServico ordemServico);

        IList<IOrdemServico> ConsultarTodas(IMovimentacao movimentacao);

        IOrdemServico Consultar(long numeroOS);
 
        /// <summary>
        /// An open object filter list; the typed overloads below fix a date range and take status
        /// values instead.
        /// </summary>
        IList<IOrdemServico> ObtenhaOrdensServico(IEmpresa empresa, params object[] args);

        /// <summary>
        /// This overload and the next differ only in the enum of their params array, so the
        /// compiler chooses by the status type passed.
        /// </summary>
        IList<IOrdemServico> ObtenhaOrdensServico(IEmpresa empresa, DateTime dataInicial, DateTime dataFinal, params EStatusOrdemServico[] args);

        IList<IOrdemServico> ObtenhaOrdensServico(IEmpresa empresa, DateTime dataInicial, DateTime dataFinal, params EStatusMovimentacao[] args);

        IList<IRegistroAviamentoReceituarioOptico> ObtenhaRegistrosAviamentoReceituarioOptico(IEmpresa empresa, DateTime dataInicial, DateTime dataFinal);

        /// <summary>
        /// Takes nine inputs, received from the facade in this order: a filter with its search
        /// text, three flags for approved, rejected and not-evaluated orders, a flag for emission
        /// date, and the date range.
        /// </summary>
        IList<IOrdemServico> ObtenhaOrdensServicoCheckListResponsavelTecnico(IEmpresa empresa, EFiltrosPesquisa filtro,
                                                                             string valorPesquisa,
                                                                             bool considerarOSAprovada,
                                                                             bool considerarOSReprovada,
                                                                             bool considerarOSNaoAvaliada,
                                                                             bool considerarDataEmissao,
                                                                             DateTime dataInicial, DateTime dataFinal);

        /// <summary>
        /// Takes a whole list of orders under one responsavel, whereas
        /// AtualizarConferenciaOrdemServico handles a single IConferenciaOS.
        /// </summary>
        void SalvarAceiteOrdensServico(IResponsavelTecnico responsavel, IList<IOrdemServico> lista);

        void AtualizarConferenciaOrdemServico(IResponsavelTecnico responsavel, IConferenciaOS conferencia);

        bool VerificarItensMovimentacaoDisponiveis(IOrdemServico ordemServico);
    }
}
