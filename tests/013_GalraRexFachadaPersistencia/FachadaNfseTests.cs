/*
 * Runs FachadaNfse against a live PostgreSQL database after the session is prepared for company
 * "33" and for the facade's connection. The first test builds an RPS from one movement and checks
 * the values taken from seeded rows. It then persists the movement and checks the stored INSS
 * values with a direct query. Next it writes a service answer made up in the test to the audit
 * row, reads it back and sets the status. Last, it builds a two-item RPS. The second test saves
 * ten invoices while a background thread keeps committing other headers, and checks each key the
 * facade returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.DominioProblema;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces;
using BRIREVAN.Utilidades.DocumentoFiscalEletronico.Interfaces.NFSe;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using EnterpriseApplications.Tests.JalteTia;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.FachadaPersistencia.Fachadas.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Papel;
using Npgsql;
using Xunit;

namespace EnterpriseApplications.Tests.GalraRexFachadaPersistencia
{
    /// <summary>
    /// The service invoice as ControladorNfse issues and queries it, on the shipped schema
    /// (sql/tb_nfse.sql seeds the settings, the service product 8001 and the customer 8001):
    /// the RPS is built from the company, customer and product, saved, and the service's answer
    /// stored on its audit row is read back.
    /// </summary>
    public class FachadaNfseTests
    {
        /// <summary>
        /// Steps run in order on one movement and one key: build, persist, query, write audit, read
        /// audit, set status.
        /// </summary>
        [Fact]
        public void Rps_montado_gravado_e_auditoria_lida_de_volta()
        {
            // The session is prepared with the company first and the facade's connection second,
            // as each test in this class does before creating the facade.
            IEmpresa empresa = new dtoEmpresa();
            empresa.CodigoVb6 = "33";
            ContextoPrincipalTeste.Prepare(empresa.CodigoVb6, empresa);
            ContextoPrincipalTeste.PrepareConexao(typeof(FachadaNfse));
            // One item of 1000 with ISS 50 at 5 and INSS 110 at 11, at place 2; customer and
            // service code 8001 are the seeded rows, so the RPS can be filled from them.
            var movimentacao = new MovimentacaoNfse
            {
                Numero = "1", DataEmissao = DateTime.Now, DataCompetencia = DateTime.Today, LocalPrestacao = 2,
                NaturezaOperacao = "1", OperacaoTributacao = "A", CodigoPrestador = "0", CodigoTomador = "8001",
                Itens = new List<IMovimentacaoNfseItem> { new MovimentacaoNfseItem { CodigoServico = "8001", DescricaoServico = "SISTEMA D'AGUA",
                    Unidade = "UN", Quantidade = 1, ValorUnitario = 1000, ValorTotal = 1000, ValorLiquido = 1000, ValorIss = 50, AliquotaIss = 5,
                    ValorInss = 110, AliquotaInss = 11 } }
            };
            var fachada = new FachadaNfse();

            // The RPS is built before PersistirMovimentacaoNfse is called, so these assertions
            // check only how the movement and seeded data map onto it.
            IRps rps = fachada.ObterNfSe(movimentacao).Rps;
            Assert.Equal("00000000000191", rps.Prestador.CnpjPrest);
            Assert.Equal("11444777000161", rps.Tomador.TomaCnpj);
            Assert.Equal(6201501, rps.ListaItens[0].ItemcCnae);
            Assert.Equal("101", rps.Servico.IteListServico);
            // Worked example: ValorLiquido 1000 less ValorIss 50 gives the 950 expected.
            Assert.Equal(950, rps.Servico.Valores.ValLiquido); // ISS withheld at place 2
            Assert.Equal(2, rps.TpAmb);
            // The literal 110.0 makes both arrays double, so the INSS amount and rate are compared
            // as the RPS holds them.
            Assert.Equal(new[] { 110.0, 11 }, new[] { rps.Servico.Valores.ValInss, rps.Servico.Valores.ValAliqInss });

            // The returned key is the invoice header's; every later call and query in this test
            // uses it.
            long codigo = fachada.PersistirMovimentacaoNfse(movimentacao);
            Assert.True(codigo > 0);
            // The stored values are read with SQL rather than through the facade, so a write that
            // the facade's own read would hide still fails here.
            using (var conexao = new NpgsqlConnection("Host=localhost;Username=enterprise;Password=enterprise;Database=enterprise"))
            {
                conexao.Open();
                // Values are joined to their service row and filtered by the invoice key, so only
                // this invoice's row is read.
                var comando = new NpgsqlCommand("SELECT v.valor_inss, v.aliquota_inss FROM tb_nfse_servico_valores v " +
                    "JOIN tb_nfse_servico s ON s.pk_nfse_servico = v.fk_nfse_servico WHERE s.fk_nfse = @codigo", conexao);
                comando.Parameters.AddWithValue("codigo", codigo);
                using (var valores = comando.ExecuteReader())
                {
                    Assert.True(valores.Read());
                    // The numeric columns come back as decimal, so the same 110 and 11 are
                    // compared as decimals here.
                    Assert.Equal(new[] { 110m, 11m }, new[] { valores.GetDecimal(0), valores.GetDecimal(1) });
                }
            }
            // Answer built in the test; each field set here is read back below.
            var resposta = new RetornoDocumentoFiscal { DocNumero = "123", DocSerie = "UNICA", DocChaAcesso = "AB12CD", DocProtocolo = "0",
                SitCodigo = "100", SitDescricao = "Nota autorizada", DocPDFBase64 = "JVBERi0=" };
            // The failure message from the facade becomes the assertion message, so a failed write
            // shows its reason.
            var alterada = fachada.AlterarAuditoria(resposta, codigo, "UNICA");
            Assert.True(alterada.Status, alterada.Mensagem);

            // Read by the same key that was just written; number, key, PDF text and description
            // must come back unchanged.
            IRetornoDocumentoFiscal lida = fachada.ObterAuditoriaNFse(codigo);
            Assert.Equal("123", lida.DocNumero);
            Assert.Equal("AB12CD", lida.DocChaAcesso);
            Assert.Equal("JVBERi0=", lida.DocPDFBase64);
            Assert.Equal("Nota autorizada", lida.SitDescricao);
            Assert.True(fachada.AlterarStatusNfse(codigo, 1));

            // Two items: each reaches the RPS in sequence, and the PIS amount reaches its values.
            movimentacao = new MovimentacaoNfse
            {
                Numero = "2", DataEmissao = DateTime.Now, DataCompetencia = DateTime.Today, LocalPrestacao = 1,
                NaturezaOperacao = "1", OperacaoTributacao = "A", CodigoPrestador = "0", CodigoTomador = "8001",
                Itens = new List<IMovimentacaoNfseItem> {
                    new MovimentacaoNfseItem { CodigoServico = "8001", DescricaoServico = "SUPORTE", Unidade = "UN", Quantidade = 1, ValorUnitario = 100, ValorTotal = 100, ValorLiquido = 100, ValorPis = 1.65 },
                    new MovimentacaoNfseItem { CodigoServico = "8001", DescricaoServico = "TREINAMENTO", Unidade = "UN", Quantidade = 2, ValorUnitario = 50, ValorTotal = 100, ValorLiquido = 100 } }
            };
            // Only the first item carries PIS, so the service's PIS value is that item's 1.65;
            // items are numbered 1 and 2 in list order.
            rps = fachada.ObterNfSe(movimentacao).Rps;
            Assert.Equal(new[] { 1, 2 }, rps.ListaItens.Select(i => i.ItemSeq));
            Assert.Equal(1.65, rps.Servico.Valores.ValPis);
        }

        /// <summary>
        /// Another user's invoice headers are committed while these are saved: each invoice keeps
        /// the key its own insert drew.
        /// </summary>
        [Fact]
        public void Nota_gravada_enquanto_outro_usuario_grava_fica_com_a_propria_chave()
        {
            IEmpresa empresa = new dtoEmpresa();
            empresa.CodigoVb6 = "33";
            ContextoPrincipalTeste.Prepare(empresa.CodigoVb6, empresa);
            ContextoPrincipalTeste.PrepareConexao(typeof(FachadaNfse));
            var fachada = new FachadaNfse();
            const string banco = "Host=localhost;Username=enterprise;Password=enterprise;Database=enterprise";
            // Plain flags shared with the thread: gravando keeps its loop running, and comecou
            // tells this thread that the other connection is open.
            bool gravando = true, comecou = false;
            // The thread has its own connection, and its DO block commits after each of 100
            // inserts, so headers with series 'OUTRO' become visible while this test is saving.
            var outroUsuario = new System.Threading.Thread(() => { using (var c = new NpgsqlConnection(banco)) { c.Open(); comecou = true;
                while (gravando) new NpgsqlCommand("DO $$ BEGIN FOR i IN 1..100 LOOP INSERT INTO tb_nfse (rps_serie) VALUES ('OUTRO'); COMMIT; END LOOP; END $$", c).ExecuteNonQuery(); } });
            // The test waits on comecou so the saves below start only once the other user is
            // already inserting.
            outroUsuario.Start();
            while (!comecou) System.Threading.Thread.Sleep(10);
            // A separate connection is used only to check each saved row.
            using (var conexao = new NpgsqlConnection(banco))
                try
                {
                    conexao.Open();
                    // Ten saves give the concurrent inserts repeated chances to fall between an
                    // insert and the reading of its key.
                    for (int i = 0; i < 10; i++)
                    {
                        long codigo = fachada.PersistirMovimentacaoNfse(new MovimentacaoNfse { Numero = "3", DataEmissao = DateTime.Now, DataCompetencia = DateTime.Today,
                            LocalPrestacao = 1, NaturezaOperacao = "1", OperacaoTributacao = "A", CodigoPrestador = "0", CodigoTomador = "8001",
                            Itens = new List<IMovimentacaoNfseItem> { new MovimentacaoNfseItem { CodigoServico = "8001", DescricaoServico = "SUPORTE",
                                Unidade = "UN", Quantidade = 1, ValorUnitario = 100, ValorTotal = 100, ValorLiquido = 100 } } });
                        // The row at the returned key must not carry the other thread's series; a
                        // key taken from the table instead of from this insert could land on an
                        // 'OUTRO' row.
                        Assert.NotEqual("OUTRO", new NpgsqlCommand("SELECT rps_serie FROM tb_nfse WHERE pk_nfse = " + codigo, conexao).ExecuteScalar());
                    }
                }
                finally
                {
                    // Clearing the flag first and then joining means no insert is still running
                    // when the cleanup deletes.
                    gravando = false;
                    outroUsuario.Join();
                    // Only 'OUTRO' headers without items are deleted, so headers with items are
                    // kept.
                    new NpgsqlCommand("DELETE FROM tb_nfse n WHERE rps_serie = 'OUTRO' AND NOT EXISTS (SELECT 1 FROM tb_nfse_item WHERE fk_nfse = n.pk_nfse)", conexao).ExecuteNonQuery();
                }
        }
    }
}
