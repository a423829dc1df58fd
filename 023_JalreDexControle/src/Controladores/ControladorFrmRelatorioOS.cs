/*
 * Fetches service orders for the logged company within the screen's date range and hands them to
 * the screen as a report. The screen's StatusOS flag picks the filter, either order status or sale
 * status, and each checkbox becomes a nullable status value.
 */
using System;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Seguranca.Contexto;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace JalreDex.Controle.Controladores
{
    public class ControladorFrmRelatorioOS : IControladorFrmRelatorioOS
    {
        #region Atributos

        private IFrmRelatorioOS _tela;

        #endregion

        #region Construtor

        public ControladorFrmRelatorioOS(ITela tela)
        {
            _tela = (IFrmRelatorioOS) tela;
        }

        #endregion

        #region IControladorFrmRelatorioOS Members

        public void ApresentarRelatorioOrdensServico()
        {
            IFachadaOrdemServicoPrescricao fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();

            // Each unchecked box passes null in its slot; for example, with only Aberta and
            // Fechada ticked the call gets (Aberta, null, Fechada). Both dates go through
            // DateTime.Parse with the current culture, which throws on a blank or malformed field.
            var ordensServico = _tela.StatusOS
                                    ? fachada.ObtenhaOrdensServico(Empresa, DateTime.Parse(_tela.DataInicial), DateTime.Parse(_tela.DataFinal),
                                                                    _tela.StatusOSAberta ? EStatusOrdemServico.Aberta : (EStatusOrdemServico?)null,
                                                                    _tela.StatusOSCancelada ? EStatusOrdemServico.Cancelada : (EStatusOrdemServico?)null,
                                                                    _tela.StatusOSFechada ? EStatusOrdemServico.Fechada : (EStatusOrdemServico?)null)
                                    : fachada.ObtenhaOrdensServico(Empresa, DateTime.Parse(_tela.DataInicial), DateTime.Parse(_tela.DataFinal),
                                                                    _tela.StatusVendaPendente ? EStatusMovimentacao.Pendente : (EStatusMovimentacao?)null,
                                                                    _tela.StatusVendaCancelada ? EStatusMovimentacao.Cancelada : (EStatusMovimentacao?)null,
                                                                    _tela.StatusVendaFaturada ? EStatusMovimentacao.Faturada : (EStatusMovimentacao?)null,
                                                                    _tela.StatusVendaDevolvida ? EStatusMovimentacao.Devolvida : (EStatusMovimentacao?)null);

            _tela.ExibaOrdensServico(ordensServico);
        }

        /// <summary>
        /// The logged company read again through the facade by the session's code, as the terms
        /// read it: the session copy holds no name or logo for the report.
        /// </summary>
        public IEmpresa Empresa
        {
            get
            {
                // Reading .Codigo throws NullReferenceException if the session item for the logged
                // company is null.
                return CriadorFachadaEmpresa.CrieFachadaEmpresa().Consultar(
                    ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo);
            }
        }

        #endregion
    }
}
