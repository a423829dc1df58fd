/*
 * Runs the service order search for the screen cast from ITela in the constructor. When the filter
 * is not empty, it passes the session's logged company, the filter type and value, and an emission
 * date range to the service order facade, then binds the result to the grid.
 */
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;

using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Interfaces;

using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;


using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.DominioProblema.Constantes;


using System;

namespace JalreDex.Controle.Controladores
{
    public class ControladorPesquisaOrdemServico : IControladorPesquisaOrdemServico
    {
        private IPesquisaOrdemServico _tela;

        public ControladorPesquisaOrdemServico(ITela tela)
        {
            _tela = (IPesquisaOrdemServico)tela;
        }

        public IEmpresa Empresa
        {
            get
            {
                // Read from the session on every access, so it always reflects the currently
                // logged company.
                return ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(
                                     ConstantesSessao.ObtenhaInstancia().EmpresaLogada);
            }
        }

        #region Implementação da Interface IControladorPesquisaOrdemServico

        public void PesquisaOrdemServico()
        {
            if (!string.IsNullOrEmpty(_tela.ValorFiltro()))
            {
                IFachadaOrdemServicoPrescricao fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();
                _tela.ObtenhaGrade().DataSource = fachada.ObtenhaOrdensServico(Empresa, _tela.TipoFiltro(), _tela.ValorFiltro(),
                                                                               ObtenhaDataFiltro("I"), ObtenhaDataFiltro("F"));
            }
        }

        private DateTime ObtenhaDataFiltro(string tipoData)
        {
            if (!_tela.FiltroDataEmissao)
                return DateTime.MinValue;

            switch (tipoData)
            {
                case "I":
                    return DateTime.Parse(_tela.DataEmissaoInicial);
                case "F":
                    return DateTime.Parse(_tela.DataEmissaoFinal);
                default:
                    return DateTime.MinValue;
            }
        }

        #endregion
    }
}
