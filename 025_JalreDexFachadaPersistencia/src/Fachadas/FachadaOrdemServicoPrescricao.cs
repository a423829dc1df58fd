/*
 * Forwards every service-order operation of IFachadaOrdemServicoPrescricao to an
 * IMapeadorOrdemServicoPrescricao and passes the mapper's result back unchanged. Each public
 * method asks the private MapeadorOrdemServico helper for a mapper on every call. The class keeps
 * no fields and no state between calls, so its methods need no calling order. Arguments, including
 * nulls and empty params arrays, reach the mapper exactly as given, and any check or exception
 * comes from the mapper. To change which mapper is used, change the single creator call in the
 * helper.
 */
#region Bibliotecas

using System;
using System.Collections.Generic;
using JalteTia.Distribuicao;
using JalreDex.FachadaPersistencia.Mapeadores.Criadores;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

#endregion

namespace JalreDex.FachadaPersistencia.Fachadas
{
    /// <summary>
    /// The public members below implement IFachadaOrdemServicoPrescricao, so a change to one of
    /// their signatures must also be made in that interface.
    /// </summary>
    public class FachadaOrdemServicoPrescricao : ObjetoRemotoAbstrato, IFachadaOrdemServicoPrescricao
    {
        #region Métodos Públicos

        /// <summary>
        /// The partial name PrototipoCriador.Interfaces.DominioProblema.IOrdemServico resolves
        /// through the enclosing JalreDex namespace to JalreDex.PrototipoCriador. It therefore
        /// names the JalreDex type, whatever the other imported namespaces contain.
        /// </summary>
        public PrototipoCriador.Interfaces.DominioProblema.IOrdemServico SalvarOrdemServico(PrototipoCriador.Interfaces.DominioProblema.IOrdemServico ordemServico)
        {
            IMapeadorOrdemServicoPrescricao mapeadorOrdemServico = MapeadorOrdemServico();

            // Returns the instance the mapper gives back, not the argument itself.
            return mapeadorOrdemServico.Salvar(ordemServico);
        }
        public bool ExcluirOrdemServico(PrototipoCriador.Interfaces.DominioProblema.IOrdemServico ordemServico)
        {
            IMapeadorOrdemServicoPrescricao mapeadorOrdemServico = MapeadorOrdemServico();

            return mapeadorOrdemServico.Excluir(ordemServico);
        }
        public PrototipoCriador.Interfaces.DominioProblema.IOrdemServico AlterarOrdemServico(PrototipoCriador.Interfaces.DominioProblema.IOrdemServico ordemServico)
        {
            IMapeadorOrdemServicoPrescricao mapeadorOrdemServico = MapeadorOrdemServico();

            return mapeadorOrdemServico.Alterar(ordemServico);
        }
        public PrototipoCriador.Interfaces.DominioProblema.IOrdemServico ConsultarOrdemServico(long codigo)
        {
            IMapeadorOrdemServicoPrescricao mapeadorOrdemServico = MapeadorOrdemServico();
            // The code goes to the mapper's Consultar(long), whose parameter is named numeroOS.
            return mapeadorOrdemServico.Consultar(codigo);
        }
        public IList<PrototipoCriador.Interfaces.DominioProblema.IOrdemServico> ConsultarTodas(IMovimentacao movimentacao)
        {
            IMapeadorOrdemServicoPrescricao mapeadorOrdemServico = MapeadorOrdemServico();

            // Only the movimentacao is passed, and the mapper decides which orders belong to it.
            return mapeadorOrdemServico.ConsultarTodas(movimentacao);
        }
        public IList<PrototipoCriador.Interfaces.DominioProblema.IOrdemServico> ObtenhaOrdensServico(IEmpresa empresa, params object[] args)
        {
            // An object[] passed to a params object[] parameter is handed on as the array itself,
            // not wrapped in a new array.
            return MapeadorOrdemServico().ObtenhaOrdensServico(empresa, args);
        }
        public IList<PrototipoCriador.Interfaces.DominioProblema.IOrdemServico> ObtenhaOrdensServico(IEmpresa empresa, DateTime dataInicial, DateTime dataFinal, params EStatusOrdemServico[] args)
        {
            // The compiler picks this overload or the next one by the element type of the trailing
            // status arguments: EStatusOrdemServico here, EStatusMovimentacao below.
            return MapeadorOrdemServico().ObtenhaOrdensServico(empresa, dataInicial, dataFinal, args);
        }
        public IList<PrototipoCriador.Interfaces.DominioProblema.IOrdemServico> ObtenhaOrdensServico(IEmpresa empresa, DateTime dataInicial, DateTime dataFinal, params EStatusMovimentacao[] args)
        {
            return MapeadorOrdemServico().ObtenhaOrdensServico(empresa, dataInicial, dataFinal, args);
        }
        public IList<IRegistroAviamentoReceituarioOptico> ObtenhaRegistrosAviamentoReceituarioOptico(IEmpresa empresa, DateTime dataInicial, DateTime dataFinal)
        {
            return MapeadorOrdemServico().ObtenhaRegistrosAviamentoReceituarioOptico(empresa, dataInicial, dataFinal);
        }
        public IList<PrototipoCriador.Interfaces.DominioProblema.IOrdemServico> ObtenhaOrdensServicoCheckListResponsavelTecnico(IEmpresa empresa, DradaRix.PrototipoCriador.Uteis.Enumeradores.EFiltrosPesquisa filtro, string valorPesquisa, bool considerarOSAprovada, bool considerarOSReprovada, bool considerarOSNaoAvaliada, bool considerarDataEmissao, DateTime dataInicial, DateTime dataFinal)
        {
            // All nine arguments go through in the same order. The filter enum is written with its
            // DradaRix namespace, which is the enumeration namespace the mapper interface imports
            // for EFiltrosPesquisa.
            return MapeadorOrdemServico().ObtenhaOrdensServicoCheckListResponsavelTecnico(empresa, filtro, valorPesquisa, considerarOSAprovada, considerarOSReprovada, considerarOSNaoAvaliada, considerarDataEmissao, dataInicial, dataFinal);
        }

        public void AtualizarConferenciaOrdemServico(IResponsavelTecnico responsavel, IConferenciaOS conferencia)
        {
            // Returns nothing, so any result of the update stays inside the mapper.
            MapeadorOrdemServico().AtualizarConferenciaOrdemServico(responsavel, conferencia);
        }

        public bool VerificarItensMovimentacaoDisponiveis(IOrdemServico ordemServico)
        {
            // Uses the unqualified IOrdemServico, resolved through this file's using directives,
            // unlike the qualified name in the other members.
            return MapeadorOrdemServico().VerificarItensMovimentacaoDisponiveis(ordemServico);
        }

        #endregion

        #region Métodos Privados

        private IMapeadorOrdemServicoPrescricao MapeadorOrdemServico()
        {
            // Calls the static creator every time; whether it builds a new mapper or returns a
            // shared one is decided by the creator.
            return CriadorMapeadoresReceituarioOptico.CrieMapeadorOrdemServicoPrescricao();
        }

        #endregion
    }
}
