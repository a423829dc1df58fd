/*
 * Checks how a metadata object turns filters, written with bracketed property names and ?
 * placeholders, into SQL over its table's columns, and how ObjetoQuery collects table and join
 * lists. It also checks how the PostgreSQL and SQL Server schema readers type and key columns once
 * loaded. The two nested classes only expose the protected PostLoad step, so a single table or
 * column can be loaded in isolation.
 */
using GalraRex.FachadaPersistencia.Metadados.Logistica;
using System.Data.Common;
using System.Linq;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.Mapeamento;
using JalteTia.Persistencia.Schema;
using JalteTia.Persistencia.Schema.Npgsql;
using JalteTia.Persistencia.Schema.Sqlsrv;
using Xunit;

namespace EnterpriseApplications.Tests.JalteTia.Persistencia
{
    public class MapeamentoTests
    {
        [Fact]
        public void Filtro_e_filtro_base_dao_a_mesma_clausula_a_cada_consulta()
        {
            // As the asserted text shows, [Nome] maps to the descricao column and [Codigo] to
            // codigo, each qualified by the table name.
            var metadado = new MetadadoCentroCusto();
            metadado.AdicioneFiltro(new Filtro("[Nome] = '?'", new object[] { "X" }));
            metadado.AdicioneFiltroBase(new Filtro("[Codigo] > ?", new object[] { 0 }));
            var campos = new[] { "Codigo", "Nome" };
            const string esperado = "cadastro_centro_custo.descricao = 'X' AND cadastro_centro_custo.codigo > 0";
            Assert.Equal(esperado, metadado.ObtenhaQuery(campos).ListaDeFiltros);
            // Building the query a second time must not add the filters again. Both calls give the
            // same clause, with the base filter after the ordinary one.
            Assert.Equal(esperado, metadado.ObtenhaQuery(campos).ListaDeFiltros);
        }

        [Fact]
        public void Valor_de_texto_entra_no_filtro_como_literal()
        {
            // A quote in a name stays inside the filter's quotes; text typed where the filter
            // compares a number is quoted, and a number stays a number.
            var metadado = new MetadadoCentroCusto();
            // The three values fill the ? marks in order. The quote is doubled inside the LIKE
            // literal, "12A" is quoted because it is not a number, and "0" goes in bare.
            metadado.AdicioneFiltro(new Filtro("[Nome] LIKE '?%' AND [Codigo] = ? AND [Codigo] > ?", new object[] { "D'ÁVILA", "12A", "0" }));
            Assert.Equal("cadastro_centro_custo.descricao LIKE 'D''ÁVILA%' AND cadastro_centro_custo.codigo = '12A' AND cadastro_centro_custo.codigo > 0",
                metadado.ObtenhaQuery(new[] { "Codigo", "Nome" }).ListaDeFiltros);
        }

        [Fact]
        public void Tabela_e_juncao_contidas_em_outras_ja_incluidas_entram_na_consulta()
        {
            var query = new ObjetoQuery();
            query.AddTabela("tipo_pessoa");
            query.AddTabela("pessoa");
            // Each later table or join contains an earlier one as a substring ("pessoa" inside
            // "tipo_pessoa", "a.x=b.x" inside "a.x=b.xy"), yet both must appear in the lists,
            // joined by a comma and by AND.
            query.AddJuncao("a.x=b.xy");
            query.AddJuncao("a.x=b.x");
            Assert.Equal("tipo_pessoa,pessoa", query.ListaDeTabelas);
            Assert.Equal("a.x=b.xy AND a.x=b.x", query.ListaDeJoins);
        }

        private class MetaNpgsqlTeste : NpgsqlMetaDatabase
        {
            public MetaNpgsqlTeste() : base(new ProvedorDeFabricaNpgsql(), new DbConnectionStringBuilder { ConnectionString = "Host=localhost;Username=enterprise;Password=enterprise;Database=enterprise" }) { }

            public void Carregue(IEntidade tabela) { PostLoad(tabela); }
        }

        [Fact]
        public void Coluna_bigint_lida_do_banco_e_do_tipo_Int64()
        {
            var tabela = new NpgsqlMetaTable { Nome = "aliquota" };
            new MetaNpgsqlTeste().Carregue(tabela);
            // The codigo column of aliquota must map to long when loaded.
            Assert.Equal(typeof(long), tabela.Colunas.Single(c => c.Nome == "codigo").Tipo);
        }

        private class MetaSqlTeste : SqlMetaDatabase
        {
            public MetaSqlTeste() : base(new ProvedorDeFabricaSql(), new DbConnectionStringBuilder()) { }

            public void Carregue(IColuna coluna) { PostLoad(coluna); }
        }

        [Fact]
        public void Coluna_de_chave_primaria_do_sql_server_fica_marcada_como_chave()
        {
            var coluna = new SqlMetaColumn { Nome = "codigo" };
            var meta = new MetaSqlTeste();
            // The constraint list ties the column to a primary key, and loading the column must
            // pick that up to set IsPrimaryKey.
            meta.RelationConstraints.Add(new SqlMetaConstraint { Coluna = coluna, TipoConstraint = ConstraintType.PRIMARY_KEY });
            meta.Carregue(coluna);
            Assert.True(coluna.IsPrimaryKey);
        }
    }
}
