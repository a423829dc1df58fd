/*
 * Seeds one PostgreSQL scenario and checks that FachadaIntegracaoNeoGrid reads each NeoGrid export
 * list from it for one company, one supplier and a one-day period. The scenario holds a company, a
 * supplier, a product, a customer, three employees, one sales invoice with one item and a
 * receivable, and one stock entry. Gravar opens a connection, runs the Limpeza deletes and then
 * the given inserts, so every run starts from the same rows. The finally block calls Gravar again
 * with no inserts, so no rows are left behind. Executar binds positional values as @p0, @p1 and so
 * on.
 */
using System;
using System.Linq;
using EnterpriseApplications.Tests.JalteTia;
using ExportadorDeDados.DominioProblema.NeoGrid;
using ExportadorDeDados.FachadaPersistencia.Fachadas;
using Npgsql;
using Xunit;

namespace EnterpriseApplications.Tests.ExportadorDeDados
{
    public class ExportacaoNeoGridTests
    {
        /// <summary>
        /// Connection string for a local PostgreSQL database; Gravar opens each of its connections
        /// with it.
        /// </summary>
        private const string Conexao = "Server=localhost;Port=5432;Database=enterprise;User Id=enterprise;Password=enterprise";

        /// <summary>Rows with keys of this test only (94001, salesmen 941-943), removed first so a
        /// run left half-way does not disturb the next.</summary>
        private static readonly string[] Limpeza =
        {
            "DELETE FROM movimento_nota_fiscal_saida WHERE sequencia = 94001", "DELETE FROM movimento_cabecalho_nota_fiscal_saida WHERE sequencia = 94001",
            "DELETE FROM duplicata_receber WHERE sequencia_nf = 94001", "DELETE FROM movimento_nota_fiscal_entrada WHERE empresa = 94001",
            "DELETE FROM movimento_cabecalho_nota_fiscal_entrada WHERE empresa = 94001", "DELETE FROM funcionario WHERE codigo IN (941, 942, 943)",
            "DELETE FROM cliente WHERE codigo = 94001", "DELETE FROM fornecedor_produtos WHERE codigo_fornecedor = 94001",
            "DELETE FROM produto WHERE codigo = '94001'", "DELETE FROM fornecedor WHERE codigo = 94001",
            "DELETE FROM empresas WHERE codigo = 94001", "DELETE FROM cadastro_cidades WHERE codigo = 94001"
        };

        private static void Executar(NpgsqlConnection conexao, string sql, params object[] valores)
        {
            using (var comando = new NpgsqlCommand(sql, conexao))
            {
                for (int i = 0; i < valores.Length; i++)
                    comando.Parameters.AddWithValue("p" + i, valores[i]);
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Opens one connection and runs the Limpeza deletes in array order, items and links before
        /// the headers, products, companies and city they name. It then hands the same open
        /// connection to the action. The using closes the connection even if the action throws.
        /// </summary>
        private static void Gravar(Action<NpgsqlConnection> acao)
        {
            using (var conexao = new NpgsqlConnection(Conexao))
            {
                conexao.Open();
                foreach (var sql in Limpeza)
                    Executar(conexao, sql);
                acao(conexao);
            }
        }

        [Fact]
        public void Exportacao_NeoGrid_le_cadastros_estoque_e_vendas_do_fornecedor_no_periodo()
        {
            // The one date serves as the invoice's issue date and as both ends of the period, so
            // the invoice falls inside the period.
            var emissao = new DateTime(2024, 11, 5);
            Gravar(c =>
            {
                Executar(c, "INSERT INTO cadastro_cidades (codigo, cidade, estado) VALUES (94001, @p0, 'PR')", "Curitiba");
                Executar(c, "INSERT INTO empresas (codigo, cgc, estado, cep, serie) VALUES (94001, @p0, 'PR', '80010000', '1')", "11222333000181");
                Executar(c, "INSERT INTO fornecedor (codigo, nome, cgc) VALUES (94001, @p0, @p1)", "Indústria Exemplo", "44555666000199");
                Executar(c, "INSERT INTO produto (codigo, descricao, preco_varejo, inativo, codigo_barras, servico_produto, subcodigo) VALUES ('94001', @p0, 12.5, 0, '7891234567895', 'P', '94001')", "CAFÉ TORRADO 500G");
                Executar(c, "INSERT INTO fornecedor_produtos (codigo_fornecedor, codigo_produto, codfornecedor) VALUES (94001, '94001', 'CF-1')");
                Executar(c, "INSERT INTO cliente (codigo, cgc, cep, codigo_cidade, razao_social, endereco, bairro, codigo_acessor, telefone, contatos, atacado_varejo, uf) " +
                            "VALUES (94001, '12345678909', '80010000', 94001, @p0, 'Rua das Flores 10', 'Centro', 7, '4133330000', @p1, 0, 'PR')", "José da Silva ME", "José");
                // Salesman 943 names his manager and supervisor only through the tags in
                // observacoes. The vendor export is expected to resolve them to 941 and 942 and
                // their names.
                Executar(c, "INSERT INTO funcionario (codigo, nome, observacoes, inativo) VALUES (941, 'Gerente Um', '', 0), (942, 'Supervisor Dois', '', 0), (943, @p0, @p1, 0)",
                    "Vendedor Três", "[GERENTE=941][SUPERVISOR=942]");
                // Invoice header for salesman 943 and customer 94001, with the same date as both
                // data and data_de_emissao.
                Executar(c, "INSERT INTO movimento_cabecalho_nota_fiscal_saida (sequencia, empresa, numero_nf, numero_do_cupom, serie_nf, data, data_de_emissao, codigo_do_vendedor, codigo_do_cliente, tipo_frete, saida_dev, tipo_do_documento) " +
                            "VALUES (94001, 94001, 1234, 0, 'NF', @p0, @p0, 943, 94001, 1, 'S', 1)", emissao);
                // One item: 2 units at 12.5 for 25, PIS 0.41, COFINS 1.90 and ICMS 4.50.
                Executar(c, "INSERT INTO movimento_nota_fiscal_saida (empresa, sequencia, codigo_do_produto, quantidade, valor_unitario, valor_total, preco_ipi, preco_pis, preco_cofins, valor_icms_substituicao, valor_do_icms, desconto_pe, data_de_emissao, influencia_estoque) " +
                            "VALUES (94001, 94001, '94001', 2, 12.5, 25, 0, 0.41, 1.90, 0, 4.50, 0, @p0, 'S')", emissao);
                Executar(c, "INSERT INTO duplicata_receber (sequencia_nf, data_do_vencimento) VALUES (94001, @p0)", new DateTime(2024, 12, 20));
                // Stock entry dated 2 November, outside the one-day period but inside its month;
                // the stock check below relies on it.
                Executar(c, "INSERT INTO movimento_cabecalho_nota_fiscal_entrada (empresa, sequencia, data_de_entrada) VALUES (94001, 94001, @p0)", new DateTime(2024, 11, 2));
                Executar(c, "INSERT INTO movimento_nota_fiscal_entrada (empresa, sequencia, codigo_do_produto, quantidade, influencia_estoque) VALUES (94001, 94001, '94001', 10, 'S')");
            });
            try
            {
                // Both preparations come before new FachadaIntegracaoNeoGrid, the first use of the
                // facade.
                ContextoPrincipalTeste.Prepare("1");
                ContextoPrincipalTeste.PrepareConexao(typeof(FachadaIntegracaoNeoGrid));
                var fachada = new FachadaIntegracaoNeoGrid();
                // Company, supplier and period select the seeded rows; the supplier code is passed
                // as text.
                var parametros = new ParametrosConsulta
                {
                    CodigoEmpresa = 94001, DataInicial = emissao, DataFinal = emissao, Fornecedor = "94001", Bonificacao = "99"
                };

                // Accents are expected to be stripped, so "José da Silva ME" comes back as "Jose
                // da Silva ME". The CEP text comes back as a number, and FrequenciaVisita as the
                // text of codigo_acessor 7.
                var cliente = Assert.Single(fachada.ObterClientes(parametros));
                Assert.Equal("12345678909", cliente.Codigo);
                Assert.Equal(80010000, cliente.CEP);
                Assert.Equal("Jose da Silva ME", cliente.Nome);
                Assert.Equal("7", cliente.FrequenciaVisita);

                var vendedor = Assert.Single(fachada.ObterVendedores(parametros));
                // One array comparison covers code, name, manager and supervisor, with accents
                // stripped as in "Vendedor Três".
                Assert.Equal(new[] { "943", "Vendedor Tres", "941", "Gerente Um", "942", "Supervisor Dois", "A" },
                    new[] { vendedor.Codigo, vendedor.Nome, vendedor.CodigoGerente, vendedor.NomeGerente, vendedor.CodigoSupervisor, vendedor.NomeSupervisor, vendedor.Status });

                var produto = Assert.Single(fachada.ObterProdutos(parametros));
                // Expected: the supplier's CNPJ, the internal code 94001, the barcode as product
                // code and the description without accents.
                Assert.Equal(new[] { "44555666000199", "94001", "7891234567895", "CAFE TORRADO 500G", "01" },
                    new[] { produto.CNPJIndustria, produto.CodigoItem, produto.CodigoProduto, produto.DescricaoItem, produto.Status });
                Assert.Equal(12.5, produto.PrecoTabela);

                // A one-day period has that day's stock: the month's entries (10) less its sales (2).
                var estoque = Assert.Single(fachada.ObterEstoque(parametros));
                Assert.Equal("94001", estoque.CodigoItem);
                Assert.Equal(8, estoque.QuantidadeEstoque);
                // Stock time is the last second of the period's final day.
                Assert.Equal(new DateTime(2024, 11, 5, 23, 59, 59), estoque.DataHoraEstoque);

                var nota = Assert.Single(fachada.ObterVendas(parametros));
                // The series is expected as "1", the empresas row's serie, not the header's "NF".
                // The customer is expected by its document number, and freight type 1 as "CIF".
                Assert.Equal(new[] { "01", "1234", "1", "01", "943", "12345678909", "PR", "CIF" },
                    new[] { nota.TipoFaturamento, nota.Numero, nota.Serie, nota.Tipo, nota.CodigoVendedor, nota.CodigoCliente, nota.UFEmissor, nota.CondicaoEntrega });
                Assert.Equal(80010000, nota.CEPEmissor);
                // Issued on 5 November, due on 20 December: 45 days.
                Assert.Equal(45, nota.DiasPagamento);
                var item = Assert.Single(nota.itens);
                // Expected: 2 units, 25 gross, PIS plus COFINS 0.41 + 1.90 = 2.31, and ICMS 4.5.
                // The int literals widen to double in the array.
                Assert.Equal(new[] { 2, 25, 2.31, 4.5 }, new[] { item.QuantidadeVendida, item.ValorTotalBruto, item.ValorPISConfins, item.ValorIMCS });
                Assert.Equal("N", item.Bonificacao);

                // Both CNPJ lookups take the numeric code: supplier 94001 gives the fornecedor
                // row's cgc, and company 94001 gives the empresas row's cgc.
                Assert.Equal("44555666000199", fachada.ObtenhaCnpjFornecedor(94001));
                Assert.Equal("11222333000181", fachada.ObtenhaCnpjEmissor(94001));
            }
            finally
            {
                // With an empty action Gravar only runs the deletes, removing the seeded rows
                // whether the assertions passed or not.
                Gravar(c => { });
            }
        }
    }
}
