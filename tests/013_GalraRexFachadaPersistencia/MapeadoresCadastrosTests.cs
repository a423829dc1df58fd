using System;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using EnterpriseApplications.Tests.JalteTia;
using System.Linq;
using GalraRex.DominioProblema.Cadastros.MetasVendas;
using GalraRex.DominioProblema.Consultas;
using GalraRex.FachadaPersistencia.Fachadas;
using GalraRex.FachadaPersistencia.Fachadas.Cadastros;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Papel;
using Xunit;

namespace EnterpriseApplications.Tests.GalraRexFachadaPersistencia
{
    /// <summary>
    /// Runs on the shipped schema (013_GalraRexFachadaPersistencia/sql) in the order of the
    /// program: the start prepares the session (company with CodigoVb6 "33" naming the connection;
    /// the company is the prototype's dtoEmpresa, the class CriadorConceitosEmpresa creates) and
    /// reads the legacy parameters, then a Cadastros screen saves, reads and deletes a record.
    /// </summary>
    public class MapeadoresCadastrosTests
    {
        [Fact]
        public void Inicio_le_os_parametros_e_a_sazonalidade_e_gravada_lida_e_excluida()
        {
            IEmpresa empresa = new dtoEmpresa();
            empresa.CodigoVb6 = "33";
            ContextoPrincipalTeste.Prepare(empresa.CodigoVb6, empresa);
            ContextoPrincipalTeste.PrepareConexao(typeof(FachadaParametroLegado));

            IParametroLegado parametro = new FachadaParametroLegado().ObtemDados();
            Assert.Equal(2, parametro.CasasDecimaisEstoque);
            Assert.Equal(2, parametro.casasdecimais);
            Assert.False(parametro.UtilizaReplicacaoCadastros);

            var fachada = new FachadaMetasVendas();
            string descricao = "D'TESTE 013 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var retorno = fachada.CriarSazonalidadeMetas(new SazonalidadeMetas { Tipo = ETipoSazonalidadeMetas.Trimestral, Descricao = descricao });
            Assert.True(retorno.Status, retorno.Mensagem);
            try
            {
                SazonalidadeMetas lida = fachada.ObterSazonalidadeMetas(retorno.CodigoRegistro);
                Assert.Equal(ETipoSazonalidadeMetas.Trimestral, lida.Tipo);
                Assert.Equal(descricao, lida.Descricao);
            }
            finally
            {
                var excluida = fachada.DestruirSazonalidadeMetas(retorno.CodigoRegistro);
                Assert.True(excluida.Status, excluida.Mensagem);
            }
            Assert.Null(fachada.ObterSazonalidadeMetas(retorno.CodigoRegistro));
        }

        /// <summary>
        /// The lookup screen's controller sets the criteria as Inicio, Fim and Contem; the mapper
        /// reads them as ComecaCom, TerminaCom and Contendo to build its filter.
        /// </summary>
        [Fact]
        public void Consulta_de_centros_de_custo_filtra_pelo_criterio_da_tela()
        {
            IEmpresa empresa = new dtoEmpresa();
            empresa.CodigoVb6 = "33";
            ContextoPrincipalTeste.Prepare(empresa.CodigoVb6, empresa);
            ContextoPrincipalTeste.PrepareConexao(typeof(FachadaConsultaCadastroevtaLix));
            var fachada = new FachadaConsultaCadastroevtaLix();
            Func<ECriterioConsulta, string, string[]> consulte = (criterio, filtro) =>
            {
                var retorno = fachada.ObterCentrosCusto(new ConsultaCadastros { Criterio = criterio, Filtro = filtro, Campo = new CampoConsulta("descricao", true) });
                Assert.True(retorno.Retorno.Status, retorno.Retorno.Mensagem);
                return retorno.Registros.Select(c => c.Nome).ToArray();
            };

            Assert.Contains("GERAL", consulte(ECriterioConsulta.Inicio, "ger"));
            Assert.Contains("GERAL", consulte(ECriterioConsulta.Fim, "RAL"));
            Assert.Contains("GERAL", consulte(ECriterioConsulta.Contem, "era"));
            Assert.DoesNotContain("GERAL", consulte(ECriterioConsulta.Fim, "GER"));
            Assert.Empty(consulte(ECriterioConsulta.Igual, "G'ERAL"));
        }
    }
}
