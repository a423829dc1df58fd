/*
 * Checks that an address counts as filled only once a field is set: an empty Endereco fails
 * VerificarEndereco, one holding just Numero passes.
 */
using GalraRex.DominioProblema.Cadastros;
using Xunit;

namespace EnterpriseApplications.Tests.GalraRexDominioProblema
{
    public class EnderecoTests
    {
        [Fact]
        public void Endereco_sem_campos_preenchidos_nao_conta_como_preenchido()
        {
            Assert.False(new Endereco().VerificarEndereco());
            Assert.True(new Endereco { Numero = "12" }.VerificarEndereco());
        }
    }
}
