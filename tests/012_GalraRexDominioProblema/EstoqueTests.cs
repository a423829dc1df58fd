using EnterpriseApplications.Tests.JalteTia;
using GalraRex.DominioProblema;
using GalraRex.DominioProblema.Estoque;
using Xunit;

namespace EnterpriseApplications.Tests.GalraRexDominioProblema
{
    public class EstoqueTests
    {
        /// <summary>
        /// Stock quantities (stock count, kit screens) are read with the stock decimal places of
        /// the legacy parameters the start puts in the session; the stored value keeps its
        /// precision.
        /// </summary>
        [Fact]
        public void Quantidade_e_lida_com_as_casas_decimais_de_estoque_da_sessao()
        {
            var preparador = ContextoPrincipalTeste.Prepare("1");
            var parametro = new ParametroLegado { CasasDecimaisEstoque = 2 };
            preparador.AdicioneItemContextoPrincipal("ParametroLegado", parametro);
            var estoque = new Estoque { Quantidade = 1.236m, QuantidadeRastreabilidade = 0.5m };

            Assert.Equal(1.24m, estoque.Quantidade);
            Assert.Equal(0.5m, estoque.QuantidadeRastreabilidade);

            parametro.CasasDecimaisEstoque = 3;
            Assert.Equal(1.236m, estoque.Quantidade);
        }
    }
}
