/*
 * Report controller for the DRE. The lookups of result structure, account holder, cost centre and
 * salesperson each create a new FachadaConsultaCadastroGeral and return the record for the given
 * code. GerarDRE hands the generation settings to FachadaRelatorioDRE. ImprimirDRE fills the
 * company header from the logged-in company before printing. No state is kept between calls.
 */
using GalraRex.FachadaPersistencia.Fachadas.Relatorios;
using GalraRex.DominioProblema.Relatorios.DRE;
using ZalroTro.Relatorios.Resultados;
using GalraRex.FachadaPersistencia.Fachadas;
using GalraRex.DominioProblema.Cadastros.EstruturasResultados;
using GalraRex.DominioProblema.Cadastros;
using GalraRex.DominioProblema.Papel;
using JalteTia.DominioProblema.Constantes;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Seguranca.Contexto;

namespace GalraRex.Controle.Controladores.Relatorios
{
    public class ControladorRelatorioDRE
    {

        public EstruturaResultados ObterEstrutura(long codigo)
        {
            FachadaConsultaCadastroGeral fachadaconsultaCadastroGeral = new FachadaConsultaCadastroGeral();
            return fachadaconsultaCadastroGeral.ObterEstruturaResultados(codigo);
        }

        public GalraRex.DominioProblema.Financeiro.Portador ObterPortador(long codigo)
        {
            FachadaConsultaCadastroGeral fachadaconsultaCadastroGeral = new FachadaConsultaCadastroGeral();
            return fachadaconsultaCadastroGeral.ObterPortador(codigo);
        }

        public CentroCusto ObterCentroCusto(long codigo)
        {
            FachadaConsultaCadastroGeral fachadaconsultaCadastroGeral = new FachadaConsultaCadastroGeral();
            return fachadaconsultaCadastroGeral.ObterCentroCusto(codigo);
        }

        /// <summary>
        /// Salespeople are looked up as Funcionario records by code.
        /// </summary>
        public Funcionario ObterVendedor(long codigo)
        {
            FachadaConsultaCadastroGeral fachadaconsultaCadastroGeral = new FachadaConsultaCadastroGeral();
            return fachadaconsultaCadastroGeral.ObterFuncionario(codigo);
        }

        public ResultadoDRE GerarDRE(GeracaoDRE geracao)
        {
            FachadaRelatorioDRE fachadaRelatorioDRE = new FachadaRelatorioDRE();
            return fachadaRelatorioDRE.ObterResultados(geracao);
        }

        public void ImprimirDRE(ImpressaoRelatorioDRE impressao)
        {
            FachadaConsultaCadastroGeral fachadaCad = new FachadaConsultaCadastroGeral();
            // The code comes from the IEmpresa item stored in the session under the EmpresaLogada
            // key. The full Empresa is then loaded for its city and corporate name.
            Empresa empresa = fachadaCad.ObterEmpresa(
                ContextoPrincipal.Principal.Sessao.ObtenhaItem<IEmpresa>(ConstantesSessao.ObtenhaInstancia().EmpresaLogada).Codigo);

            RelatorioResultados relatorio = new RelatorioResultados();
            // The header fields are written onto the caller's impressao object, so the caller sees
            // them changed after the call.
            impressao.RelatorioPadrao.CidadeUF = empresa.Cidade.Nome;
            impressao.RelatorioPadrao.Empresa = empresa.RazaoSocial;
            relatorio.ImprimirDRE(impressao);
        }
    }

}
