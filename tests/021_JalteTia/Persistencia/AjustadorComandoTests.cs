/*
 * Passes SQL text through the PostgreSQL strategy's command adjuster and compares the rewritten
 * text. "@name" parameters become ":name", and tokens are rejoined with single spaces plus a
 * trailing one. Malformed input raises ApplicationException naming the expected token and its line
 * and column. A visibility map adds a filter to each SELECT, applied through the table's alias.
 */
using System;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados.Estrategias;
using JalteTia.Persistencia.Entidades;
using JalteTia.Persistencia.Entidades.AjustadoresComando;
using JalteTia.Seguranca.Interfaces;
using Xunit;

namespace EnterpriseApplications.Tests.JalteTia.Persistencia
{
    public class AjustadorComandoTests
    {
        /// <summary>As Conexao.CrieComando does: the command is created over the PostgreSQL
        /// strategy's adjuster, which then gives back the text the command runs.</summary>
        private static string AjusteComando(string sql, IMapaVisibilidade visibilidade = null)
        {
            // Uses the first connection in the catalog.
            var estrategia = new EstrategiaConexaoNPGSQL(CatalogoBancoDados.ObtenhaCatalogoBancoDados()[0]);
            AjustadorComandoAbstrato ajustador = estrategia.AjustadorComando;
            // Comando is not public, so it is built by reflection. The arguments (null, null, sql,
            // ajustador, estrategia) must fit its constructor, which gives the SQL to the adjuster
            // that AjusteComando then reads.
            Activator.CreateInstance(typeof(Conexao).Assembly.GetType("JalteTia.Persistencia.Entidades.Comando"),
                null, null, sql, ajustador, estrategia);
            // Set after the command is built and before adjusting. The theory cases pass null and
            // get no filter.
            ajustador.MapaVisibilidade = visibilidade;
            return ajustador.AjusteComando();
        }

        [Theory]
        [InlineData("SELECT c.codigo, d.nome AS cidade FROM clientes c INNER JOIN cidades d ON d.codigo = c.cidade WHERE c.codigo = @codigo AND d.uf = :uf",
            "SELECT c.codigo , d.nome AS cidade FROM clientes c INNER JOIN cidades d ON d.codigo = c.cidade WHERE c.codigo = :codigo AND d.uf = :uf ")]
        [InlineData("INSERT INTO contasapagarfornecedor ( fk_empresa, fk_contasapagar, fk_fornecedor) VALUES ( @empresa, 10, -1 )",
            "INSERT INTO contasapagarfornecedor ( fk_empresa , fk_contasapagar , fk_fornecedor ) VALUES ( :empresa , 10 , - 1 ) ")]
        [InlineData("UPDATE clientes SET nome = 'D''Ávila', limite = limite * 2 WHERE codigo = @codigo",
            "UPDATE clientes SET nome = 'D''Ávila' , limite = limite * 2 WHERE codigo = :codigo ")]
        [InlineData(" DELETE FROM contas_apagar  WHERE empresa = 1  AND sequencia = @sequencia ",
            "DELETE FROM contas_apagar WHERE empresa = 1 AND sequencia = :sequencia ")]
        public void Comando_volta_ajustado_para_o_PostgreSQL(string sql, string ajustado)
        {
            Assert.Equal(ajustado, AjusteComando(sql));
        }

        [Fact]
        public void Comando_mal_formado_e_apontado_no_token_onde_para()
        {
            var erro = Assert.Throws<ApplicationException>(() => AjusteComando("SELECT FROM clientes"));
            // The position is (line, column) counted from 1. "SELECT " is 7 characters, so the
            // token where FROM is expected starts at column 8.
            Assert.Contains("FROM esperado em (1, 8)", erro.Message);
            // A character no token starts with is reported the same way.
            erro = Assert.Throws<ApplicationException>(() => AjusteComando("SELECT codigo FROM clientes\nWHERE codigo = #"));
            Assert.Contains("# esperado em (2, 16)", erro.Message);
        }

        [Fact]
        public void Subselect_no_FROM_mantem_o_apelido()
        {
            // The parentheses get spaces around them, and alias x stays after the closing one.
            Assert.Equal("SELECT x.codigo FROM ( SELECT codigo FROM clientes ) x WHERE x.codigo > 0 ",
                AjusteComando("SELECT x.codigo FROM (SELECT codigo FROM clientes) x WHERE x.codigo > 0"));
        }

        private class Visibilidade : IMapaVisibilidade
        {
            public string ObtenhaVisibilidadeTabela(string nomeTabela)
            {
                // "${empresa}" is replaced by the column qualified with the table's alias, or with
                // its name when there is none, as the expected text shows. Every other table gets
                // null and no filter.
                return nomeTabela == "clientes" ? "${empresa} = 1" : null;
            }
        }

        [Fact]
        public void Visibilidade_filtra_cada_select_pelo_apelido_da_tabela()
        {
            // The subselect gets its own filter, on the table's name as it has no alias.
            Assert.Equal("SELECT c.nome FROM clientes c WHERE c.codigo IN ( SELECT codigo FROM clientes WHERE ( (clientes.empresa = 1) ) ) " +
                         "AND ( (c.empresa = 1) ) ",
                AjusteComando("SELECT c.nome FROM clientes c WHERE c.codigo IN (SELECT codigo FROM clientes)", new Visibilidade()));
        }
    }
}
