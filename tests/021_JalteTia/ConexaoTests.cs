/*
 * Exercises connection handling through the framework's singletons. ContextoPrincipalTeste.Prepare
 * selects the active connection by identifier, PrepareConexao contextualizes a module for a mapper
 * type, and GerenteContexto keeps each module's identifiers in step with later choices. Several
 * tests run real SQL through a MapeadorAbstrato subclass against a PostgreSQL database, so that
 * database must be reachable. Because ContextoAplicacao.Instancia and GerenteContexto.Instancia
 * persist across tests, the tests that use a connection call Prepare first instead of depending on
 * what an earlier test left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JalteTia.Enumeradores.Persistencia;
using JalteTia.Excecoes.Contexto;
using JalteTia.Integracao.Contexto;
using JalteTia.Persistencia.Entidades;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.ConexaoBancoDados.Estrategias;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios.Criadores;
using Xunit;

namespace EnterpriseApplications.Tests.JalteTia
{
    public class ConexaoTests
    {
        /// <summary>
        /// Reaches the framework's connection as the parts' mappers do.
        /// </summary>
        private class MapeadorTeste : MapeadorAbstrato
        {
            /// <summary>
            /// The mapper needs no setup of its own, and the members below only expose the base
            /// class's protected command and transaction calls to the tests.
            /// </summary>
            protected override void iniciar() { }

            public IComando Comando(string sql) { return ObtenhaComando(sql); }

            public IComando ComandoPreparado(string sql) { return ObtenhaComandoPreparado(sql); }

            public void Inicie() { InicieTransacao(); }

            public void Rejeite() { RejeiteTransacao(); }
        }

        [Fact]
        public void DefinaConexaoAtiva_marca_ativa_so_a_conexao_escolhida_em_todos_os_modulos()
        {
            // Prepare marks "33" active. The asserts then check that no other identifier is left
            // active or default, and that the principal connection follows the choice.
            ContextoPrincipalTeste.Prepare("33");
            var lista = ContextoAplicacao.Instancia.ListaIdentificadores;
            Assert.Equal(new[] { "33" }, lista.Where(i => i.Ativa).Select(i => i.Identificador));
            Assert.DoesNotContain(lista, i => i.Identificador != "33" && (i.Ativa || i.EhPadrao));
            Assert.Equal("33", ContextoAplicacao.Instancia.IdentificadorConexaoPrincipal.Identificador);
            // The module is contextualized for MapeadorTeste after "33" became active, so it
            // starts out on that connection.
            ContextoModulo modulo = ContextoPrincipalTeste.PrepareConexao(typeof(MapeadorTeste));
            Assert.Equal("33", GerenteContexto.Instancia.ObtenhaIdentificadorConexaoModulo(modulo).Identificador);

            // Choosing another connection later switches the modules already contextualized.
            ContextoPrincipalTeste.Prepare("2");
            // Only Prepare("2") ran after the module was set up, yet the module now reports "2".
            // The active choice reaches modules that are already contextualized, and exactly one
            // of their identifiers stays active.
            Assert.Equal("2", GerenteContexto.Instancia.ObtenhaIdentificadorConexaoModulo(modulo).Identificador);
            Assert.Single(GerenteContexto.Instancia.ObtenhaIdentificadoresConexoesModulo(modulo), i => i.Ativa);
        }

        [Fact]
        public void Modulo_contextualizado_sem_conexao_principal_recebe_a_conexao_ativa_depois()
        {
            // As when the settings list no connection: the module is contextualized first.
            var principal = ContextoAplicacao.Instancia.IdentificadorConexaoPrincipal;
            // With the principal connection cleared, the module is contextualized without one. The
            // finally block puts the singleton's value back so later tests still see it.
            ContextoAplicacao.Instancia.IdentificadorConexaoPrincipal = null;
            ContextoModulo modulo;
            try
            {
                modulo = GerenteContexto.Instancia.ContextualizeModuloPorNome("ModuloSemConexaoPrincipal");
            }
            finally
            {
                ContextoAplicacao.Instancia.IdentificadorConexaoPrincipal = principal;
            }
            // Choosing connection 1 afterwards must still reach the module that was created
            // without a principal connection.
            ContextoPrincipalTeste.Prepare("1");
            Assert.Equal("1", GerenteContexto.Instancia.ObtenhaIdentificadorConexaoModulo(modulo).Identificador);
        }

        [Fact]
        public void CriadorAbstrato_cria_a_implementacao_pela_interface_que_ela_declara()
        {
            ContextoPrincipalTeste.Prepare("33");
            // The strategy is created from this catalog entry for "33".
            IBancoDados banco = CatalogoBancoDados.ObtenhaConexaoBancoDados(new IdentificadorDadosConexao { Identificador = "33" });
            // IEstrategiaConexaoNPGSQL extends IEstrategiaConexao; the strategy is found by the former.
            var estrategia = CriadorAbstrato.Instancia.Instancie(typeof(IEstrategiaConexaoNPGSQL), banco);
            // The interface requested is the derived one, so the created object must be the NPGSQL
            // strategy.
            Assert.IsType<EstrategiaConexaoNPGSQL>(estrategia);
            // Only the start of the connection string is compared, so options added after it do
            // not affect the result.
            Assert.StartsWith("Server=localhost;Port=5432;Database=enterprise;UserId=enterprise;", ((IEstrategiaConexao)estrategia).ConnectionString());
        }

        [Fact]
        public void Catalogo_salvo_volta_com_o_provedor_gravado()
        {
            // A fresh temp folder per run keeps the saved catalog apart from any real one.
            // SABRE_PATH points at that folder, and the finally block restores its previous value
            // and deletes the folder.
            string pasta = Path.Combine(Path.GetTempPath(), "catalogo_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            string anterior = Environment.GetEnvironmentVariable("SABRE_PATH");
            Environment.SetEnvironmentVariable("SABRE_PATH", pasta);
            try
            {
                CatalogoBancoDados.SalvarCatalogoBancoDados(new List<IBancoDados> { new BancoDados { Identificador = "9", Descricao = "Matriz",
                    Servidor = "servidor", Porta = "1433", NomeBaseDados = "matriz", Usuario = "sa", Senha = "1", Metadata = "",
                    Provider = EnumeradorProvedorBancoDados.SqlClient, Banco = EnumeradorBaseDados.SqlServer } });
                // Reading entry 9 back from the saved catalog must keep the provider and database
                // kind that were written.
                IBancoDados banco = CatalogoBancoDados.ObtenhaConexaoBancoDados(new IdentificadorDadosConexao { Identificador = "9" });
                Assert.Equal(EnumeradorProvedorBancoDados.SqlClient, banco.Provider);
                Assert.Equal(EnumeradorBaseDados.SqlServer, banco.Banco);
            }
            finally
            {
                Environment.SetEnvironmentVariable("SABRE_PATH", anterior);
                Directory.Delete(pasta, true);
            }
        }

        [Fact]
        public void Conexao_de_modulo_nao_contextualizado_e_recusada_com_a_mensagem_padrao()
        {
            // A ContextoModulo built directly was never contextualized, so DefinaConexaoAtiva
            // throws, and its message joins the module name to the standard text.
            var excecao = Assert.Throws<GerenteContextoException>(() => GerenteContexto.Instancia.DefinaConexaoAtiva(
                new ContextoModulo("ModuloSemContexto"), new IdentificadorDadosConexao { Identificador = "1" }));
            Assert.Equal("Erro ao obter o contexto do módulo ModuloSemContexto: Módulo não contextualizado!", excecao.Message);
        }

        [Fact]
        public void Mapeador_consulta_o_banco_pela_conexao_ativa()
        {
            ContextoPrincipalTeste.Prepare("1");
            ContextoPrincipalTeste.PrepareConexao(typeof(MapeadorTeste));
            // The query needs no table: it returns the server's current database name and a
            // constant, which the cursor reads by column name.
            using (ICursor cursor = new MapeadorTeste().Comando("SELECT current_database() AS banco, 7 AS codigo").ObtenhaCursor())
            {
                Assert.True(cursor.Proximo());
                Assert.Equal("enterprise", cursor.ObtenhaString("banco"));
                Assert.Equal(7, cursor.ObtenhaInteiro("codigo"));
            }
        }

        [Fact]
        public void Cursor_aberto_deixa_a_conexao_livre_para_outros_comandos()
        {
            ContextoPrincipalTeste.Prepare("1");
            ContextoPrincipalTeste.PrepareConexao(typeof(MapeadorTeste));
            var mapeador = new MapeadorTeste();
            // The cursor stays open over three rows while every loop pass runs another command on
            // the same mapper. The total reaches 1+2+3 = 6 only if the open cursor leaves the
            // connection usable. ExisteProximo must not consume the first row, because the loop
            // still has to sum all three.
            ICursor cursor = mapeador.Comando("SELECT generate_series(1, 3) AS n").ObtenhaCursor();
            Assert.True(cursor.ExisteProximo());
            long soma = 0;
            while (cursor.Proximo())
                soma += (long)mapeador.Comando("SELECT " + cursor.ObtenhaInteiro("n") + "::bigint").ObtenhaValorUnico();
            Assert.Equal(6L, soma);
        }

        [Fact]
        public void Comando_executa_de_novo_depois_de_ObtenhaValorUnico()
        {
            ContextoPrincipalTeste.Prepare("1");
            ContextoPrincipalTeste.PrepareConexao(typeof(MapeadorTeste));
            // The same command object is asked twice, and both calls must return 5, so
            // ObtenhaValorUnico leaves the command ready to run again.
            IComando comando = new MapeadorTeste().Comando("SELECT 5");
            Assert.Equal(5, comando.ObtenhaValorUnico());
            Assert.Equal(5, comando.ObtenhaValorUnico());
        }

        [Fact]
        public void RejeiteTransacao_desfaz_o_que_a_transacao_gravou()
        {
            ContextoPrincipalTeste.Prepare("1");
            ContextoPrincipalTeste.PrepareConexao(typeof(MapeadorTeste));
            var mapeador = new MapeadorTeste();
            // A temp table lasts for the database session, and IF NOT EXISTS lets the create run
            // again on a session that already has the table.
            mapeador.Comando("CREATE TEMP TABLE IF NOT EXISTS teste_jaltetia_transacao (codigo int)").Execute();
            mapeador.Inicie();
            mapeador.Comando("INSERT INTO teste_jaltetia_transacao VALUES (1)").Execute();
            // After the rollback the inserted row must be gone, so the count read afterwards is 0.
            mapeador.Rejeite();
            // Read through the parsed (adjusted) path that the parts' mappers use.
            Assert.Equal(0L, mapeador.ComandoPreparado("SELECT count(*) FROM teste_jaltetia_transacao").ObtenhaValorUnico());
        }
    }
}
