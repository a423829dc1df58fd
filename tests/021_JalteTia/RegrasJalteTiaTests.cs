/*
 * Covers several framework rules. Enumerators are looked up and compared by id, and
 * CriterioConsulta builds a SQL condition from a criterion and a column type. Credencial makes a
 * round trip through BinaryFormatter and ArquivoDeAtualizacao through SabreSerializacao. The web
 * dialog's password confirmation is closed through its cancel event, and UnityOfWork stores items
 * per generic type in files under the configuration folder; that last test deletes those files in
 * a finally block.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using JalteTia.Apresentacao.Web.Controles;
using JalteTia.Enumeradores;
using JalteTia.Enumeradores.DominioProblema;
using JalteTia.Enumeradores.Persistencia;
using JalteTia.Enumeradores.Seguranca;
using JalteTia.Persistencia.Entidades;
using JalteTia.Persistencia.CriterioConsulta;
using JalteTia.Seguranca.Autenticacao;
using JalteTia.Serializacao;
using JalteTia.Utilitarios;
using JalteTia.Utilitarios.UnitOfWork;
using Xunit;

namespace EnterpriseApplications.Tests.JalteTia
{
    public class RegrasJalteTiaTests
    {
        [Fact]
        public void Enumeradores_sao_achados_pelo_id_do_mesmo_tipo_e_comparados_pelo_id()
        {
            // Looking up 3 returns the March item, and == compares ids, not references.
            Assert.True(EnumeradorMes.ObtenhaItem(3) == EnumeradorMes.Marco);
            // For this enumerator the id is the text "4", which maps to a DateTime parameter type.
            Assert.Equal(typeof(DateTime), EnumeradorTipoValorParametro.ObtenhaItem("4").ObtenhaTipo());
            // The ids of EnumeradorTipoValorParametro are text: the number 4 finds nothing.
            Assert.Null(EnumeradorAbstrato<EnumeradorTipoValorParametro>.ObtenhaItem(4));
            // Each read builds a new item; items with the same id are still equal.
            Assert.True((EnumeradorAbstrato<EnumeradorTipoCriterio>)EnumeradorTipoCriterio.Igual == EnumeradorTipoCriterio.Igual);
            // Different ids compare unequal even though both sides are freshly built items.
            Assert.False((EnumeradorAbstrato<EnumeradorTipoCriterio>)EnumeradorTipoCriterio.Igual == EnumeradorTipoCriterio.Maior);
        }

        [Fact]
        public void CriterioConsulta_monta_a_condicao_pelo_criterio_e_pelo_tipo_da_coluna()
        {
            // A contains criterion on a text column wraps the value in %, upper-cases it and
            // doubles its quote, as the first assert shows.
            var criterio = new CriterioConsulta { CriterioPesquisa = EnumeradorTipoCriterio.Contido, ValordaPesquisa = "d'ávila" };
            criterio.MapaPropriedade.Coluna = "nome";
            criterio.MapaPropriedade.TipoInformacao = EnumeradorTipoInformacao.Alfanumerico;
            Assert.Equal("nome LIKE '%D''ÁVILA%'", criterio.ValidaCriterioPesquisa());

            criterio.CriterioPesquisa = EnumeradorTipoCriterio.MaiorIgual;
            criterio.MapaPropriedade.TipoInformacao = EnumeradorTipoInformacao.Long;
            criterio.ValordaPesquisa = "0";
            Assert.Equal("nome >= null", criterio.ValidaCriterioPesquisa());

            // A date column quotes the value as it was written.
            criterio.MapaPropriedade.TipoInformacao = EnumeradorTipoInformacao.Data;
            criterio.ValordaPesquisa = "2024-02-29";
            Assert.Equal("nome >= '2024-02-29'", criterio.ValidaCriterioPesquisa());
        }

        [Fact]
        public void Credencial_serializada_volta_com_o_codigo_da_empresa()
        {
            var fluxo = new MemoryStream();
            // Codigo and CodigoEmpresa get different non-default values so the read-back copy can
            // show each one survived, and both come back as long.
            new BinaryFormatter().Serialize(fluxo, new Credencial("VENDEDOR", "1") { Codigo = 5, CodigoEmpresa = 7, TipoUsuario = ETipoUsuario.Vendedor });
            fluxo.Position = 0;
            var lida = (Credencial)new BinaryFormatter().Deserialize(fluxo);

            Assert.Equal(5L, lida.Codigo);
            Assert.Equal(7L, lida.CodigoEmpresa);
        }

        [Fact]
        public void Credencial_sem_tipo_de_usuario_e_serializada()
        {
            var fluxo = new MemoryStream();
            // TipoUsuario is left unset, so serialization has to handle its default; the login is
            // read back to confirm the round trip.
            new BinaryFormatter().Serialize(fluxo, new Credencial("OPERADOR", "1") { Codigo = 1 });
            fluxo.Position = 0;

            Assert.Equal("OPERADOR", ((Credencial)new BinaryFormatter().Deserialize(fluxo)).Login);
        }

        [Fact]
        public void Arquivo_de_atualizacao_serializado_volta_com_seus_dados()
        {
            var fluxo = new MemoryStream();
            // Every field gets a non-default value, so the asserts can tell a restored field from
            // a default one.
            new SabreSerializacao().Serialize(fluxo, new ArquivoDeAtualizacao { Nome = "JalteTia.dll", EnderecoLocal = "bin", Gac = true });
            fluxo.Position = 0;
            var lido = (ArquivoDeAtualizacao)new SabreSerializacao().Deserialize(fluxo);

            Assert.Equal("JalteTia.dll", lido.Nome);
            Assert.Equal("bin", lido.EnderecoLocal);
            Assert.True(lido.Gac);
        }

        private class DialogoTeste : SBDialogo
        {
            /// <summary>
            /// Exposes the protected EstaVisivel flag so the test can see whether the dialog is
            /// open.
            /// </summary>
            public bool Aberto { get { return EstaVisivel; } }
        }

        [Fact]
        public void Confirmacao_de_senha_sem_comando_fecha_ao_cancelar()
        {
            var dialogo = new DialogoTeste();
            // The dialog is opened with no command to run on confirm and must still close when the
            // postback carries the cancel event name.
            dialogo.ConfirmacaoSenha();
            Assert.True(dialogo.Aberto);
            dialogo.RaisePostBackEvent("CanceleConfirmacaoSenha");
            Assert.False(dialogo.Aberto);
        }

        [Fact]
        public void Unidades_de_trabalho_de_tipos_diferentes_guardam_cada_uma_o_seu_item()
        {
            try
            {
                // Each call builds a new UnityOfWork, so accepted items must persist between
                // instances. The DateTime item is then read through its own serializer, keyed by
                // type, which shows the later Version item did not overwrite it.
                new UnityOfWork<DateTime>().Substituir(new DateTime(2020, 1, 2));
                new UnityOfWork<DateTime>().Aceitar();
                new UnityOfWork<Version>().Substituir(new Version(1, 2));
                new UnityOfWork<Version>().Aceitar();
                Assert.Equal(new DateTime(2020, 1, 2), SerializadorUnitOfWork<DateTime>.Instancia.DesarquivarObjeto()[typeof(DateTime)]);
            }
            finally
            {
                // Every unitofwork*.osl file in the configuration folder is removed whether or not
                // the assert passed, so later runs do not find items left by this one.
                foreach (string arquivo in Directory.GetFiles(UtilitarioSistema.PastaConfiguracao, "unitofwork*.osl"))
                    File.Delete(arquivo);
            }
        }
    }
}
