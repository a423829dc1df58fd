/*
 * Facade over service orders: save, change, query by code, delete, list by movement or by company
 * with filters, and fetch IRegistroAviamentoReceituarioOptico rows for a date range. It also runs
 * the technical manager's checklist search, records a check, and tests whether movement items are
 * available.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using System;
using System.Collections.Generic;

namespace JalreDex.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaOrdemServicoPrescricao: IObjetoRemoto
    {
        IOrdemServico SalvarOrdemServico(IOrdemServico ordemServico);
        IOrdemServico AlterarOrdemServico(IOrdemServico ordemServico);
        IOrdemServico ConsultarOrdemServico(long codigo);
        bool ExcluirOrdemServico(IOrdemServico ordemServico);
        IList<IOrdemServico> ConsultarTodas(IMovimentacao movimentacao);
        /// <summary>
        /// From this namespace, the Interfaces.DominioProblema qualifier resolves to
        /// JalreDex.PrototipoCriador.Interfaces.DominioProblema.IOrdemServico.
        /// </summary>
        IList<Interfaces.DominioProblema.IOrdemServico> ObtenhaOrdensServico(IEmpresa empresa, params object[] args);
        /// <summary>
        /// Passing dates with no status values is ambiguous between this overload and the next,
        /// since their two params enum types don't convert to each other. At least one status must
        /// therefore be passed.
        /// </summary>
        IList<Interfaces.DominioProblema.IOrdemServico> ObtenhaOrdensServico(IEmpresa empresa, DateTime dataInicial, DateTime dataFinal, params EStatusOrdemServico[] args);
        IList<Interfaces.DominioProblema.IOrdemServico> ObtenhaOrdensServico(IEmpresa empresa, DateTime dataInicial, DateTime dataFinal, params EStatusMovimentacao[] args);
        IList<IRegistroAviamentoReceituarioOptico> ObtenhaRegistrosAviamentoReceituarioOptico(IEmpresa empresa, DateTime dataInicial, DateTime dataFinal);
        /// <summary>
        /// The three considerarOS flags choose which approval states enter the result.
        /// </summary>
        IList<IOrdemServico> ObtenhaOrdensServicoCheckListResponsavelTecnico
                                (IEmpresa empresa, EFiltrosPesquisa filtro, string valorPesquisa, bool considerarOSAprovada,
                                    bool considerarOSReprovada, bool considerarOSNaoAvaliada, bool considerarDataEmissao,
                                    DateTime dataInicial, DateTime dataFinal);
        void AtualizarConferenciaOrdemServico(IResponsavelTecnico responsavel, IConferenciaOS chklist);
        bool VerificarItensMovimentacaoDisponiveis(IOrdemServico ordemServico);
    }
}
