/*
 * Runs the screen where the current technical responsible reviews service orders. It searches
 * orders with the screen's filters into a grid, and approves or rejects a chosen order by
 * recording a conference with observations, signature and timestamp. RTEstahLogado looks up the
 * current technical responsible into _responsavel and checks it against the logged user. Approval
 * and rejection read _responsavel, so that check must run first. The screen is the _tela inherited
 * from the base class, cast to the check-list interface where needed.
 */
using System;
using System.Collections.Generic;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Seguranca.Contexto;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Criadores.DominioProblema;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.DominioProblema.Constantes;
using ICheckListAceiteOrdemServico=JalreDex.Controle.Interfaces.CIH.ICheckListAceiteOrdemServico;

namespace JalreDex.Controle.Controladores
{
    public class ControladorCheckListAceiteOrdemServico : ControladorAbstratoApresentacao, IControladorCheckListAceiteOrdemServico
    {
        #region Atributos

        private IList<IOrdemServico> _listaOrdensServico;
        private IOrdemServico _ordemServico;
        /// <summary>
        /// Current technical responsible, set only by RTEstahLogado; null until then and whenever
        /// none is current.
        /// </summary>
        private IResponsavelTecnico _responsavel;
        private IConferenciaOS _conferencia;
        private string _mensagemInconsistencia = "";

        #endregion

        #region Construtor

        public ControladorCheckListAceiteOrdemServico(ITela tela) : base(tela) { }

        #endregion

        #region IControladorCheckListAceiteOrdemServico Members

        public IEmpresa Empresa
        {
            // Read from the session on every access, not cached.
            get { return ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada); }
        }

        public IOrdemServico OrdemServico
        {
            get { return _ordemServico; }
            set { _ordemServico = value; }
        }

        public void PesquisaOrdensServico()
        {
            IFachadaOrdemServicoPrescricao fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();
            // A search needs a non-empty search value; otherwise the validation message is
            // published instead.
            if (ParametrosValidos())
            {
                ICheckListAceiteOrdemServico tela = (ICheckListAceiteOrdemServico) _tela;

                _listaOrdensServico = fachada.ObtenhaOrdensServicoCheckListResponsavelTecnico(Empresa, tela.FiltroPesquisa, tela.ValorPesquisa,
                    tela.ConsiderarOSAprovada, tela.ConsiderarOSReprovada, tela.ConsiderarOSNaoAvaliada, tela.ConsiderarDataEmissao, tela.DataInicial, tela.DataFinal);
                // A null list leaves the grid as it was.
                if (_listaOrdensServico != null) tela.CarregaDataGrid(_listaOrdensServico);
            }
            else
            {
                GerenciadorMensagem.Instancia.PubliqueMensagem("Parâmetros inconsistentes.",
                    _mensagemInconsistencia, EnumeradorTipoMensagem.INFORMATIVA);
            }
        }

        private bool ParametrosValidos()
        {
            // Reset first so a message from an earlier failed call does not block a valid search.
            _mensagemInconsistencia = "";
            if (String.IsNullOrEmpty(((ICheckListAceiteOrdemServico)_tela).ValorPesquisa))
                _mensagemInconsistencia = "Favor informar um valor para o critério de pesquisa.";
            return String.IsNullOrEmpty(_mensagemInconsistencia);
        }

        public void PesquisaOrdemServico(long codigo)
        {
            IFachadaOrdemServicoPrescricao fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();
            _ordemServico = fachada.ConsultarOrdemServico(codigo);
        }

        private IConferenciaOS MontaDadosConferencia()
        {
            IConferenciaOS conferencia = CriadorConceitosRastreabilidade.CrieCheckListOS();
            conferencia.OrdemServico = _ordemServico;
            conferencia.Observacao = ((ICheckListAceiteOrdemServico)_tela).ObtenhaObservacoes();
            conferencia.ResponsavelTecnico = _responsavel;
            // Dereferences _responsavel, so building a conference before RTEstahLogado has found a
            // technical responsible throws NullReferenceException.
            conferencia.AssinaturaDigital = _responsavel.Assinatura;
            conferencia.DataConferencia = DateTime.Now;
            return conferencia;
        }

        private void AtualizarStatusConferencia(EStatusAprovacaoOrdemServico status)
        {
            IFachadaOrdemServicoPrescricao fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();
            _conferencia = MontaDadosConferencia();
            // Status is set after the build, so approve and reject send the same conference data
            // and differ only here.
            _conferencia.Status = status;
            fachada.AtualizarConferenciaOrdemServico(_responsavel, _conferencia);
        }

        public void AprovarOrdemServico(IOrdemServico ordemServico)
        {
            // The passed order replaces the stored one, so the conference is written for it and
            // not for an order consulted earlier.
            _ordemServico = ordemServico;
            AtualizarStatusConferencia(EStatusAprovacaoOrdemServico.Aprovada);
        }

        public void ReprovarOrdemServico(IOrdemServico ordemServico)
        {
            _ordemServico = ordemServico;
            AtualizarStatusConferencia(EStatusAprovacaoOrdemServico.Reprovada);
        }

        public bool RTEstahLogado()
        {
            IFachadaResponsavelTecnico fachada = CriadorFachadaResponsavelTecnico.CrieFachadaResponsavelTecnico();
            _responsavel = fachada.ObtenhaResponsavelTecnicoVigente();
            // With no current technical responsible, nobody counts as logged in for approval.
            if (_responsavel == null) return false;
            var credencialLogada = ContextoPrincipal.Principal.Credencial;
            // Compares credential codes: true only when the logged user's credential is the one
            // linked to the current technical responsible.
            return credencialLogada.Codigo == _responsavel.Credencial.Codigo;
        }

        #endregion
    }
}
