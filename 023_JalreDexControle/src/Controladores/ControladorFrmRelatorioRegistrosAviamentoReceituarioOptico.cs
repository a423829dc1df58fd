/*
 * Builds the register of optical prescription dispensing for the logged company over a date range.
 * One overload reads the dates from the screen and hands the records to it. The other takes the
 * dates as strings and stays silent on an empty result unless previewing. Otherwise it passes the
 * records to a report object, with a file name and a folder taken from the control-panel
 * configuration.
 */
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Seguranca.Contexto;
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using System;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace JalreDex.Controle.Controladores
{
    public class ControladorFrmRelatorioRegistrosAviamentoReceituarioOptico : IControladorFrmRelatorioRegistrosAviamentoReceituarioOptico
    {
        #region Atributos

        private IFrmRelatorioRegistrosAviamentoReceituarioOptico _tela;

        #endregion

        #region Construtor

        public ControladorFrmRelatorioRegistrosAviamentoReceituarioOptico(ITela tela)
        {
            _tela = (IFrmRelatorioRegistrosAviamentoReceituarioOptico)tela;
        }

        #endregion

        #region IControladorFrmRelatorioRegistrosAviamentoReceituarioOptico Members

        public void ApresentarRelatorioRegistrosAviamentoReceituarioOptico()
        {
            IFachadaOrdemServicoPrescricao fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();
            // The screen's date texts are parsed with the current culture; a blank or malformed
            // value throws before the facade is called.
            var registros = fachada.ObtenhaRegistrosAviamentoReceituarioOptico(Empresa, DateTime.Parse(_tela.DataInicial()), DateTime.Parse(_tela.DataFinal()));
            _tela.ExibaRelatorioRegistrosAviamentoReceituarioOptico(registros);
        }

        public void ApresentarRelatorioRegistrosAviamentoReceituarioOptico(string dataInicio, string dataTermino, IRelatorioRegistroAviamentoReceituarioOptico relatorio, bool preview)
        {
            IFachadaOrdemServicoPrescricao fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();
            var registros = fachada.ObtenhaRegistrosAviamentoReceituarioOptico(Empresa, DateTime.Parse(dataInicio), DateTime.Parse(dataTermino));
            // Null and empty results are treated alike; the notice is published only in preview
            // mode, so a non-preview run just returns with no file.
            if (registros == null || registros.Count == 0)
            {
                if(preview) GerenciadorMensagem.Instancia.PubliqueMensagem("Atenção", "Nenhum registro foi encontrado.", EnumeradorTipoMensagem.INFORMATIVA);
                return;
            }

            // The file name joins the two dates with every slash turned into a hyphen and nothing
            // placed between the two dates.
            string arquivo = "Livro registro " + dataInicio.Replace("/", "-") + dataTermino.Replace("/", "-") + ".pdf";
            var fachadaConfiguracoes = CriadorFachadaConfiguracoes.CrieFachadaPainelControle();
            var configuracao = fachadaConfiguracoes.Obtenha(ETipoRegistroPainelControle.ConfiguracaoAviamentoOtico);
            // The folder comes from the txtLocalizacao item of the dispensing configuration, with
            // every hyphen turned into a backslash.
            string local = configuracao.ItensRegistro["txtLocalizacao"].Valor.Replace("-", @"\");
            relatorio.ApresenteRegistros(registros, local, arquivo, preview);
        }
        public IEmpresa Empresa
        {
            // Unlike the OS report, the session's company object is used as is, without a facade
            // lookup.
            get { return ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada); }
        }
        #endregion
    }
}
