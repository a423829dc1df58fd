using GalraRex.FachadaPersistencia.Metadados.Logistica;
using JalteTia.Persistencia.Mapeamento;
using Xunit;

namespace EnterpriseApplications.Tests.JalteTia.Persistencia
{
    public class MapeamentoTests
    {
        [Fact]
        public void Filtro_e_filtro_base_dao_a_mesma_clausula_a_cada_consulta()
        {
            var metadado = new MetadadoCentroCusto();
            // [Nome] maps to the descricao column and [Codigo] to codigo, and each ? takes the
            // filter's argument.
            metadado.AdicioneFiltro(new Filtro("[Nome] = '?'", new object[] { "X" }));
            metadado.AdicioneFiltroBase(new Filtro("[Codigo] > ?", new object[] { 0 }));
            var campos = new[] { "Codigo", "Nome" };
            const string esperado = "cadastro_centro_custo.descricao = 'X' AND cadastro_centro_custo.codigo > 0";
            // Calling twice proves the filters are neither consumed nor appended again.
            Assert.Equal(esperado, metadado.ObtenhaQuery(campos).ListaDeFiltros);
            Assert.Equal(esperado, metadado.ObtenhaQuery(campos).ListaDeFiltros);
        }

        [Fact]
        public void Tabela_e_juncao_contidas_em_outras_ja_incluidas_entram_na_consulta()
        {
            var query = new ObjetoQuery();
            // pessoa is a substring of tipo_pessoa, and a.x=b.x one of a.x=b.xy. Both must still
            // be added, so a substring check would drop them.
            query.AddTabela("tipo_pessoa");
            query.AddTabela("pessoa");
            query.AddJuncao("a.x=b.xy");
            query.AddJuncao("a.x=b.x");
            Assert.Equal("tipo_pessoa,pessoa", query.ListaDeTabelas);
            Assert.Equal("a.x=b.xy AND a.x=b.x", query.ListaDeJoins);
        }
    }
}
