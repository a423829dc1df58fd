/*
 * Checks three things about SazonalidadeMetas. Each known period description turns into a type and
 * back into the same text. An unknown description leaves the current type unchanged. A fresh
 * instance describes itself as an empty string.
 */
using GalraRex.DominioProblema.Cadastros.MetasVendas;
using Xunit;

namespace EnterpriseApplications.Tests.GalraRexDominioProblema
{
    public class MetasVendasTests
    {
        [Fact]
        public void Sazonalidade_vai_e_volta_entre_descricao_e_tipo()
        {
            foreach (var descricao in new[] { "Anual", "Semestral", "Trimestral", "Bimestral", "Mensal", "Semanal" })
            {
                var sazonalidade = new SazonalidadeMetas();
                sazonalidade.DefinirTipoPelaDescricao(descricao);
                Assert.Equal(descricao, sazonalidade.ObterTipoPorExtenso());
            }
            // Mensal's stored value is pinned at 30, so a change in the enum's numbering fails
            // here.
            Assert.Equal(30, (int)ETipoSazonalidadeMetas.Mensal);
        }

        [Fact]
        public void Sazonalidade_com_descricao_desconhecida_mantem_o_tipo()
        {
            var sazonalidade = new SazonalidadeMetas { Tipo = ETipoSazonalidadeMetas.Semanal };
            sazonalidade.DefinirTipoPelaDescricao("Quinzenal");
            Assert.Equal(ETipoSazonalidadeMetas.Semanal, sazonalidade.Tipo);
            Assert.Equal("", new SazonalidadeMetas().ObterTipoPorExtenso());
        }
    }
}
