using DradaRix.FachadaPersistencia.Fachadas;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Papel;
using Xunit;

namespace EnterpriseApplications.Tests.GalraRexPrototipoCriador
{
    /// <summary>
    /// The creators the programs' starts call, resolved through the module lists of
    /// Propriedades.SistemaSabre.xml as in Program.Main.
    /// </summary>
    public class CriadoresInicioTests
    {
        [Fact]
        public void CrieEmpresa_devolve_a_empresa_da_camada_prototipo()
        {
            Assert.IsType<dtoEmpresa>(CriadorConceitosEmpresa.CrieEmpresa());
        }

        [Fact]
        public void CrieServico_devolve_o_servico_da_fachada_de_persistencia_por_um_proxy()
        {
            var servico = CriadorServicoPreparacaoContextoInicial.CrieServico();

            // A remote object comes wrapped in CriadorAbstrato's local proxy.
            Assert.True(System.Runtime.Remoting.RemotingServices.IsTransparentProxy(servico));
            Assert.IsType<ServicoPreracaoContextoInicial>(servico);
        }
    }
}
