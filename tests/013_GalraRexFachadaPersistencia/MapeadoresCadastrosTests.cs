/*
 * Integration tests that run facades and controllers on a live PostgreSQL database. Each test
 * first prepares the session, either through ContextoPrincipalTeste with company "33" and one
 * facade's connection, or through GalraRexTeste.PrepareContexto. It then saves through the same
 * calls a screen makes and checks the result with reads or direct SQL. Most tests undo their rows
 * in a finally block. The Balanço tests follow the screen's order: save the balance with its
 * counts, reload it to get the count codes, save count items, build the closing items with
 * ObterFechamentoBalanco, then either close it or cancel it with status 3.
 */
using System;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using EnterpriseApplications.Tests.GalraRex;
using EnterpriseApplications.Tests.JalteTia;
using EnterpriseApplications.Tests.JalteTia.Apresentacao;
using System.Linq;
using System.Windows.Forms;
using GalraRex.CIH_WinForms.Estoque;
using GalraRex.Controle.Controladores.Cadastros.MetasVendas;
using GalraRex.Controle.Controladores.Consultas;
using GalraRex.Controle.Controladores.Estoque;
using GalraRex.Controle.Controladores.Logistica;
using GalraRex.DominioProblema.Cadastros.MetasVendas;
using GalraRex.Controle.Controladores.Cadastros.EstruturasResultados;
using GalraRex.DominioProblema.Cadastros.EstruturasResultados;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Enumeradores;
using GalraRex.DominioProblema.Estoque;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.DominioProblema.Relatorios.DRE;
using GalraRex.FachadaPersistencia.Fachadas;
using GalraRex.FachadaPersistencia.Fachadas.Cadastros;
using GalraRex.FachadaPersistencia.Fachadas.Movimentacao;
using GalraRex.FachadaPersistencia.Fachadas.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using JalteTia.Seguranca.Contexto;
using Npgsql;
using Xunit;

namespace EnterpriseApplications.Tests.GalraRexFachadaPersistencia
{
    /// <summary>
    /// Runs on the shipped schema (013_GalraRexFachadaPersistencia/sql) in the order of the
    /// program: the start prepares the session (company with CodigoVb6 "33" naming the connection;
    /// the company is the prototype's dtoEmpresa, the class CriadorConceitosEmpresa creates) and
    /// reads the legacy parameters, then a Cadastros screen saves, reads and deletes a record.
    /// </summary>
    public class MapeadoresCadastrosTests
    {
        /// <summary>
        /// Parameters are read first because the rest of the program runs on them; the seasonality
        /// record is then created, read and removed.
        /// </summary>
        [Fact]
        public void Inicio_le_os_parametros_e_a_sazonalidade_e_gravada_lida_e_excluida()
        {
            IEmpresa empresa = new dtoEmpresa();
            empresa.CodigoVb6 = "33";
            ContextoPrincipalTeste.Prepare(empresa.CodigoVb6, empresa);
            // The connection is prepared for FachadaParametroLegado's type before that facade is
            // created.
            ContextoPrincipalTeste.PrepareConexao(typeof(FachadaParametroLegado));

            // The expected 2, 2 and false are the seeded parameter values.
            IParametroLegado parametro = new FachadaParametroLegado().ObtemDados();
            Assert.Equal(2, parametro.CasasDecimaisEstoque);
            Assert.Equal(2, parametro.casasdecimais);
            Assert.False(parametro.UtilizaReplicacaoCadastros);

            var fachada = new FachadaMetasVendas();
            // The apostrophe makes the save and read go through text that needs quoting. The first
            // 8 of the Guid's 32 hex digits keep reruns apart, giving for example "D'TESTE 013 "
            // followed by eight hex characters.
            string descricao = "D'TESTE 013 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var retorno = fachada.CriarSazonalidadeMetas(new SazonalidadeMetas { Tipo = ETipoSazonalidadeMetas.Trimestral, Descricao = descricao });
            Assert.True(retorno.Status, retorno.Mensagem);
            // Deletion sits in finally so the record goes even when a read assertion fails.
            try
            {
                // Read by the code the create returned; the description must come back with its
                // apostrophe intact.
                SazonalidadeMetas lida = fachada.ObterSazonalidadeMetas(retorno.CodigoRegistro);
                Assert.Equal(ETipoSazonalidadeMetas.Trimestral, lida.Tipo);
                Assert.Equal(descricao, lida.Descricao);
            }
            finally
            {
                // The delete's own status is asserted, so a failed cleanup still fails the test.
                var excluida = fachada.DestruirSazonalidadeMetas(retorno.CodigoRegistro);
                Assert.True(excluida.Status, excluida.Mensagem);
            }
            // After deletion the same code yields null rather than an empty record.
            Assert.Null(fachada.ObterSazonalidadeMetas(retorno.CodigoRegistro));
        }

        /// <summary>
        /// The lookup screen's controller sets the criteria as Inicio, Fim and Contem; the mapper
        /// reads them as ComecaCom, TerminaCom and Contendo to build its filter.
        /// </summary>
        [Fact]
        public void Consulta_de_centros_de_custo_filtra_pelo_criterio_da_tela()
        {
            IEmpresa empresa = new dtoEmpresa();
            empresa.CodigoVb6 = "33";
            ContextoPrincipalTeste.Prepare(empresa.CodigoVb6, empresa);
            // Connection prepared for the lookup facade's type.
            ContextoPrincipalTeste.PrepareConexao(typeof(FachadaConsultaCadastroGeral));
            var fachada = new FachadaConsultaCadastroGeral();
            // The lambda builds the lookup as the screen would, on field "descricao", fails on a
            // bad status, and returns only the names found.
            Func<ECriterioConsulta, string, string[]> consulte = (criterio, filtro) =>
            {
                var retorno = fachada.ObterCentrosCusto(new ConsultaCadastros { Criterio = criterio, Filtro = filtro, Campo = new CampoConsulta("descricao", true) });
                Assert.True(retorno.Retorno.Status, retorno.Retorno.Mensagem);
                return retorno.Registros.Select(c => c.Nome).ToArray();
            };

            // Lower-case "ger" still finds "GERAL", so the start match ignores case, as the Fim
            // and Contem cases do with their mixed input.
            Assert.Contains("GERAL", consulte(ECriterioConsulta.Inicio, "ger"));
            Assert.Contains("GERAL", consulte(ECriterioConsulta.Fim, "RAL"));
            Assert.Contains("GERAL", consulte(ECriterioConsulta.Contem, "era"));
            // "GERAL" ends with "RAL" and not with "GER", so the end match must not behave like a
            // contains match.
            Assert.DoesNotContain("GERAL", consulte(ECriterioConsulta.Fim, "GER"));
            // The apostrophe must not break the query: the lambda still asserts a good status, and
            // nothing equals the quoted text.
            Assert.Empty(consulte(ECriterioConsulta.Igual, "G'ERAL"));
        }

        /// <summary>
        /// Two sizes of product 7507 confirmed in one movement, as the grade screen hands them to
        /// its controller (which gives both the same movement code): each size keeps its own row and
        /// quantity, also when confirmed again, and each size's stock grows by its quantity.
        /// </summary>
        [Fact]
        public void Movimento_grade_de_dois_tamanhos_grava_cada_tamanho_e_o_seu_estoque()
        {
            GalraRexTeste.PrepareContexto();
            var controlador = new ControladorCaracteristicaProduto();
            var fachada = new FachadaMovimentoCaracteristica();
            // Reads the sizes of the first color of 7507 ordered by size code; index 0 is compared
            // with characteristic 1 and index 1 with characteristic 2.
            Func<decimal[]> estoque = () => controlador.OterCaracteristicaProdutoPorProduto("7507").Cores[0].Tamanhos
                .OrderBy(t => t.CodigoCaracterisitaTamanho).Select(t => t.QuantidadeEstoque).ToArray();
            // The stock before the save is taken so the check below measures only this movement.
            decimal[] antes = estoque();
            // A random code from 2,000,000 to 2,999,999, with the upper bound excluded, keeps this
            // run's rows apart; both sizes share it as the grade screen's controller gives them.
            long vinculo = new Random().Next(2000000, 3000000);
            var movimento = new List<MovimentoCaracteristicaProduto>
            {
                new MovimentoCaracteristicaProduto { CodigoCaracteristica = 1, Quantidade = 3, Status = EStatusMovimentoCaracteristica.Entrada, CodigoVinculoMovimento = vinculo },
                new MovimentoCaracteristicaProduto { CodigoCaracteristica = 2, Quantidade = 5, Status = EStatusMovimentoCaracteristica.Entrada, CodigoVinculoMovimento = vinculo }
            };
            try
            {
                // After the first save each size's stock grows by its own quantity, for example 10
                // and 4 becoming 13 and 9.
                Assert.Equal("Movimento grade salvo com sucesso!", controlador.Salvar(movimento).Mensagem);
                Assert.Equal(new[] { antes[0] + 3, antes[1] + 5 }, estoque());
                // Saving the same list again must succeed, and the rows read below must still hold
                // 3 and 5 each rather than doubled amounts.
                Assert.True(controlador.Salvar(movimento).Status);
                // Rows are read by movement code and Entrada status and ordered by characteristic
                // to line up with 3 and 5.
                Assert.Equal(new[] { 3m, 5m }, fachada.ObterMovimentoCaracteristicaPorCodigoMovimento(vinculo, EStatusMovimentoCaracteristica.Entrada)
                    .OrderBy(m => m.CodigoCaracteristica).Select(m => m.Quantidade));
            }
            finally
            {
                // Cleanup first applies the list as Saida to take the stock back, then deletes the
                // movement rows by their code.
                fachada.AtualizarEstoqueGradeParaCancelamentoApontamento(movimento, EStatusMovimentoCaracteristica.Saida);
                fachada.ExcluirMovimentoCaracteristicaPorCodigoMovimento(vinculo);
            }
        }

        /// <summary>
        /// A grade movement of a size that has no size stock row (99) is written, but no stock can
        /// move: inserted alone or in a list, the movement reports the failure.
        /// </summary>
        [Fact]
        public void Movimento_grade_de_tamanho_sem_estoque_informa_a_falha()
        {
            // Same order as the previous test: context, facade, then a random code in a range of
            // its own, 3,000,000 to 3,999,999.
            GalraRexTeste.PrepareContexto();
            var fachada = new FachadaMovimentoCaracteristica();
            long vinculo = new Random().Next(3000000, 4000000);
            var movimento = new MovimentoCaracteristicaProduto { CodigoCaracteristica = 99, Quantidade = 3, Status = EStatusMovimentoCaracteristica.Entrada, CodigoVinculoMovimento = vinculo };
            try
            {
                // Both entry points, single and list, must report the missing stock row as a
                // failed status.
                Assert.False(fachada.Incluir(movimento).Status);
                Assert.False(fachada.IncluirPorLista(new List<MovimentoCaracteristicaProduto> { movimento }, vinculo).Status);
            }
            finally
            {
                // The movement row is written even though stock cannot move, so it is deleted by
                // its code.
                fachada.ExcluirMovimentoCaracteristicaPorCodigoMovimento(vinculo);
            }
        }

        /// <summary>
        /// Lookups searched by a field, as a screen's lookup asks its controller: Utilizações de Bem
        /// by Descrição, and the users (the stock count's responsible) by Código.
        /// </summary>
        [Fact]
        public void Consultas_encontram_pelo_campo_da_tela()
        {
            // The lookup controller is driven as a screen drives it: type of record first, then
            // the criteria list for the chosen field label, then the query object built from
            // field, criterion and text.
            GalraRexTeste.PrepareContexto();
            var controlador = new ControladorConsultaCadastroGeral { TipoCadastro = ETipoCadastro.UtilizacaoBem };
            controlador.ObterListaCriterios("Descrição");
            // "ADMINISTRA" with Contem must find the seeded "ADMINISTRATIVO".
            var utilizacoes = controlador.ConsultarUtilizacaoBem(controlador.ObterObjetoConsulta("Descrição", "Contem", "ADMINISTRA"));
            Assert.True(utilizacoes.Retorno.Status, utilizacoes.Retorno.Mensagem);
            Assert.Contains("ADMINISTRATIVO", utilizacoes.Registros.Select(u => u.Descricao));

            // The same controller is reused; switching TipoCadastro and reloading the criteria for
            // "Código" comes before building the new query.
            controlador.TipoCadastro = ETipoCadastro.Usuario;
            controlador.ObterListaCriterios("Código");
            // Igual on code "1" must return exactly the one seeded user, DESENVOLVEDOR.
            var usuarios = controlador.ConsultarUsuario(controlador.ObterObjetoConsulta("Código", "Igual", "1"));
            Assert.True(usuarios.Retorno.Status, usuarios.Retorno.Mensagem);
            Assert.Equal(new[] { "DESENVOLVEDOR" }, usuarios.Registros.Select(u => u.Nome));
        }

        /// <summary>
        /// Reads seeded seasonality 1 through the Cadastros controller; its type spelled out must
        /// be "Mensal".
        /// </summary>
        [Fact]
        public void Sazonalidade_semeada_e_mensal()
        {
            GalraRexTeste.PrepareContexto();
            var sazonalidade = (SazonalidadeMetas)new ControladorCadSazonalidadeMetas().Obter(1);
            Assert.Equal("Mensal", sazonalidade.ObterTipoPorExtenso());
        }

        /// <summary>Metas de Vendas accepts a supplier by its razão social.</summary>
        [Fact]
        public void Fornecedor_semeado_tem_a_razao_social_que_as_metas_de_vendas_mostram()
        {
            GalraRexTeste.PrepareContexto();
            // Supplier 3501 is seeded; its razão social is read through the Metas de Vendas
            // controller.
            Assert.Equal("FORNECEDOR SPED INDUSTRIA SA", new ControladorCadMetaVendas().ObterFornecedor(3501).RazaoSocial);
        }

        /// <summary>
        /// Balanço as TelaBalanco joins its controller: user 1's new balance with one count is
        /// started, 7508 and 7507 are found by their codes and counted 2 and 1,5 (each product's
        /// stock reprocessed first), and closing sums the count into the stock.
        /// </summary>
        [Fact]
        public void Balanco_contado_e_fechado_ajusta_o_estoque()
        {
            GalraRexTeste.PrepareContexto();
            var controlador = new ControladorBalanco();
            // GalraRexTeste.Nome gives each run its own description; dates are today and user 1 is
            // the responsible.
            var balanco = new Balanco { Descricao = GalraRexTeste.Nome("BALANCO"), CodigoResponsavel = 1, DataInicio = DateTime.Today, DataConclusao = DateTime.Today };
            balanco.Contagens.Add(new BalancoContagem { CodigoResponsavel = 1, Descricao = "CONTAGEM 1", InfluenciaSaldo = 1 });
            // The saved code is stored on the balance because every later controller call uses it.
            balanco.Codigo = controlador.Salvar(balanco).CodigoRegistro;
            // Status 1 passed through AlterarStatus starts the balance before anything is counted.
            balanco.Status = 1;
            Assert.True(controlador.AlterarStatus(balanco).Status);
            // The balance is reloaded because the count's code exists only after the save.
            long contagem = controlador.ObterBalanco(balanco.Codigo).Contagens[0].Codigo;
            // Quantities are kept as typed text and parsed with the current culture; "1,5" reads
            // as 1.5 only where the comma is the decimal separator.
            var contados = new[] { Tuple.Create("7508", "2"), Tuple.Create("7507", "1,5") };
            foreach (var contado in contados)
            {
                // Address 0 is passed because this balance is not kept by address.
                BalancoDadosContagem dados = controlador.ObterProdutoContagem(contado.Item1, 0);
                Assert.Equal(contado.Item1, dados.CodigoProduto);
                // The item takes the product code that came back from the lookup, and its previous
                // stock from the controller.
                var item = new BalancoContagemItem { Contagem = contagem, CodigoProduto = dados.CodigoProduto, QuantidadeBalanco = double.Parse(contado.Item2), EstoqueAnterior = controlador.ObterEstoqueAnterior(dados) };
                Assert.True(controlador.SalvarItens(item).Status);
            }
            // The balance is reloaded and its closing items are loaded before closing, the order
            // the closing needs.
            Balanco fechamento = controlador.ObterBalanco(balanco.Codigo);
            fechamento.ItensFechamento = controlador.ObterFechamentoBalanco(balanco.Codigo, 0, 0);
            Assert.Equal("Balanço Fechado com Sucesso!", controlador.IniciarFechamentoBalanco(fechamento).Mensagem);

            // Status 2 marks the balance as closed.
            Assert.Equal(2, controlador.ObterBalanco(balanco.Codigo).Status);
            using (var conexao = new NpgsqlConnection("Host=localhost;Username=enterprise;Password=enterprise;Database=enterprise"))
            {
                conexao.Open();
                foreach (var contado in contados)
                {
                    double quantidade = double.Parse(contado.Item2);
                    // After closing, each product's stock equals its count exactly, 2 and 1.5.
                    Assert.Equal(quantidade, controlador.ObterProdutoContagem(contado.Item1, 0).Estoque);
                    // The last adjustment of the product goes from the stock before to the count.
                    var comando = new NpgsqlCommand("SELECT quantidade_anterior + quantidade, quantidade_atual FROM conserta_estoque WHERE codigo = @codigo ORDER BY pk_conserta_estoque DESC LIMIT 1", conexao);
                    // Filtered by product code, so the newest adjustment row is this product's.
                    comando.Parameters.AddWithValue("codigo", contado.Item1);
                    using (var ajuste = comando.ExecuteReader())
                    {
                        Assert.True(ajuste.Read());
                        // Worked example: if 7508 held 1.5 before, the row holds 1.5 before and
                        // 0.5 moved, which sum to 2, and the current quantity is also 2.
                        Assert.Equal(new[] { quantidade, quantidade }, new[] { ajuste.GetDouble(0), ajuste.GetDouble(1) });
                    }
                }
            }
        }

        /// <summary>
        /// With a chosen count ("Definir Contagem") the closing reads that count's products, and
        /// "Zerar produtos" zeroes the stocked products it did not count, not the counted ones.
        /// </summary>
        [Fact]
        public void Balanco_com_contagem_definida_nao_zera_os_produtos_contados()
        {
            GalraRexTeste.PrepareContexto();
            var controlador = new ControladorBalanco();
            // TipoSaldo 1, and the balance is left unstarted; only the choice of count is under
            // test.
            var balanco = new Balanco { Descricao = GalraRexTeste.Nome("BALANCO"), CodigoResponsavel = 1, DataInicio = DateTime.Today, DataConclusao = DateTime.Today, TipoSaldo = 1 };
            balanco.Contagens.Add(new BalancoContagem { CodigoResponsavel = 1, Descricao = "CONTAGEM 1" });
            balanco.Codigo = controlador.Salvar(balanco).CodigoRegistro;
            long contagem = controlador.ObterBalanco(balanco.Codigo).Contagens[0].Codigo;
            // Only 7508 is counted, with 2; 7507 stays uncounted.
            Assert.True(controlador.SalvarItens(new BalancoContagemItem { Contagem = contagem, CodigoProduto = "7508", QuantidadeBalanco = 2 }).Status);
            try
            {
                // Single fails on zero or several rows, so the chosen count must yield only 7508.
                Assert.Equal("7508", controlador.ObterDadosFechamentoBalanco(balanco.Codigo, contagem).Single().Codigo);
                // Zeroing must cover the stocked 7507 and leave the counted 7508 out.
                var zerados = controlador.ObterProdutosZerados(balanco.Codigo, contagem).Select(p => p.Codigo).ToList();
                Assert.Contains("7507", zerados);
                Assert.DoesNotContain("7508", zerados);
            }
            finally
            {
                // Cancelled as the screen's Cancelar does, which frees the counted product again.
                balanco.Status = 3;
                // The closing items are loaded before the status change, as in the closing path.
                balanco.ItensFechamento = controlador.ObterFechamentoBalanco(balanco.Codigo, 0, 0);
                controlador.AlterarStatus(balanco);
            }
        }

        /// <summary>
        /// Balanço "por endereço" with the stock kept by address: 7508 counted in addresses 1 and
        /// 2 and 7507 in address 1, each one more than the address holds; closing writes each
        /// address's balance and movement, and the stock gets the counted total.
        /// </summary>
        [Fact]
        public void Balanco_por_endereco_fechado_acerta_os_enderecos_e_o_estoque()
        {
            GalraRexTeste.PrepareContexto();
            // The flag is set on the session's legacy parameter object, so the controller treats
            // stock as kept by address.
            ContextoPrincipal.Principal.Sessao.ObtenhaItem<IParametroLegado>("ParametroLegado").UtilizaEnderecoEstoque = true;
            var controlador = new ControladorBalanco();
            // TipoBalanco 1 selects the by-address balance.
            var balanco = new Balanco { Descricao = GalraRexTeste.Nome("BALANCO"), CodigoResponsavel = 1, DataInicio = DateTime.Today, DataConclusao = DateTime.Today, TipoBalanco = 1 };
            balanco.Contagens.Add(new BalancoContagem { CodigoResponsavel = 1, Descricao = "CONTAGEM 1", InfluenciaSaldo = 1 });
            balanco.Codigo = controlador.Salvar(balanco).CodigoRegistro;
            balanco.Status = 1;
            Assert.True(controlador.AlterarStatus(balanco).Status);
            long contagem = controlador.ObterBalanco(balanco.Codigo).Contagens[0].Codigo;
            // Keys are (product, address) pairs and values the quantity counted there; the checks
            // after closing read from this map.
            var contados = new Dictionary<Tuple<string, long>, double>();
            foreach (var contado in new[] { Tuple.Create("7508", 1L), Tuple.Create("7508", 2L), Tuple.Create("7507", 1L) })
            {
                BalancoDadosContagem dados = controlador.ObterProdutoContagem(contado.Item1, contado.Item2);
                // Each address is counted one over its balance; for example an address holding 4
                // is counted 5.
                contados[contado] = dados.EstoqueEndereco + 1;
                // For 7508's second address the item saved on the first pass is found and reused;
                // a Codigo of 0 means the product has no item in the count yet.
                IBalancoContagemItem item = controlador.ObterProdutoBalanco(contado.Item1, contagem);
                if (item.Codigo == 0)
                    item = new BalancoContagemItem { Contagem = contagem, CodigoProduto = contado.Item1, EstoqueAnterior = controlador.ObterEstoqueAnterior(dados) };
                item.QuantidadeBalanco = contados[contado];
                // Each address line carries its count and the balance it held before.
                item.Enderecos.Add(new BalancoContagemItemEndEst { CodigoEndereco = contado.Item2, Quantidade = contados[contado], QuantidadeAnterior = dados.EstoqueEndereco });
                Assert.True(controlador.SalvarItens(item).Status);
            }
            // F9 on 7508: address 2 is removed, then added again with one more. The item must follow.
            var trocado = Tuple.Create("7508", 2L);
            // The address screen is opened on 7508's saved item, as F9 does.
            using (var tela = new TelaBalancoEnderecoEstoque((BalancoContagemItem)controlador.ObterProdutoBalanco("7508", contagem)))
            {
                tela.Show();
                var grade = GalraRexTeste.Campo<DataGridView>(tela, "gridEnderecos");
                // Selects the grid row whose first cell is address 2, so the removal acts on it.
                grade.CurrentCell = grade.Rows.Cast<DataGridViewRow>().Single(r => (long)r.Cells[0].Value == 2).Cells[0];
                // The click must return an empty result.
                Assert.Empty(GalraRexTeste.Clique(tela, "bRemover"));
                GalraRexTeste.Texto(tela, "txtCodigoEndereco", "2");
                GalraRexTeste.Texto(tela, "txtDescricaoEndereco", "DEPOSITO 2");
                // The pre-increment updates the map before the text is typed, so the later checks
                // expect the new amount; for example 4 counted becomes 5.
                GalraRexTeste.Texto(tela, "txtQuantidade", (++contados[trocado]).ToString());
                Assert.Empty(GalraRexTeste.Clique(tela, "bAdicionar"));
            }
            Balanco fechamento = controlador.ObterBalanco(balanco.Codigo);
            // Third argument 1 here, against 0 in the earlier balances, for a balance kept by
            // address.
            fechamento.ItensFechamento = controlador.ObterFechamentoBalanco(balanco.Codigo, 0, 1);
            // Zeroed products are gathered for each address in the balance and added before
            // closing.
            foreach (var endereco in controlador.ObterEnderecoEstoqueBalanco(balanco.Codigo))
                fechamento.ItensZerados.AddRange(controlador.ObterProdutosZeradosEndEstoque(balanco.Codigo, 0, endereco.Codigo));
            Assert.Equal("Balanço Fechado com Sucesso!", controlador.IniciarFechamentoBalanco(fechamento).Mensagem);

            foreach (var contado in contados)
            {
                BalancoDadosContagem dados = controlador.ObterProdutoContagem(contado.Key.Item1, contado.Key.Item2);
                // Each address ends at its count, and the product's stock is the sum over its
                // addresses; for example 7508 counted 5 and 7 gives 12.
                Assert.Equal(contado.Value, dados.EstoqueEndereco);
                Assert.Equal(contados.Where(c => c.Key.Item1 == contado.Key.Item1).Sum(c => c.Value), dados.Estoque);
            }
            using (var conexao = new NpgsqlConnection("Host=localhost;Username=enterprise;Password=enterprise;Database=enterprise"))
            {
                conexao.Open();
                // The last three address movements are the closing's, one per counted address, of 1 each
                // (2 for the address changed through F9).
                var comando = new NpgsqlCommand("SELECT a.fk_produto, a.fk_endereco_estoque, a.quantidade, q.quantidade FROM tb_acerto_endereco_estoque a " +
                    "JOIN tb_movimento_endereco_estoque m ON m.fk_acerto_endereco_estoque = a.pk_acerto_endereco_estoque AND m.tipo_movimentacao = 'B' " +
                    "JOIN tb_movimento_endereco_estoque_quantidade q ON q.fk_movimento_endereco_estoque = m.pk_movimento_endereco_estoque " +
                    "ORDER BY a.pk_acerto_endereco_estoque DESC LIMIT 3", conexao);
                // Reads the three newest closing movements, tipo_movimentacao 'B', joined to their
                // quantities.
                using (var movimento = comando.ExecuteReader())
                    while (movimento.Read())
                    {
                        var contado = Tuple.Create(movimento.GetString(0), movimento.GetInt64(1));
                        // The moved quantity is 1 for each address, or 2 for the address changed
                        // through F9, and the adjustment quantity is that address's count.
                        Assert.Equal(new[] { contado.Equals(trocado) ? 2 : 1, contados[contado] }, new[] { movimento.GetDouble(2), movimento.GetDouble(3) });
                        // Removing each pair means a pair read twice is no longer in the map, so a
                        // repeated row fails.
                        contados.Remove(contado);
                    }
            }
            // An empty map means each of the three counted addresses appeared exactly once among
            // the three rows.
            Assert.Empty(contados);
        }

        /// <summary>
        /// Balanço "por endereço" whose two counts each count 1 of a product in an address holding
        /// 5: the address changes by the counted 2 less its 5, the balance taken once.
        /// </summary>
        [Fact]
        public void Balanco_por_endereco_contado_em_duas_contagens_desconta_o_saldo_uma_vez()
        {
            GalraRexTeste.PrepareContexto();
            ContextoPrincipal.Principal.Sessao.ObtenhaItem<IParametroLegado>("ParametroLegado").UtilizaEnderecoEstoque = true;
            var controlador = new ControladorBalanco();
            var balanco = new Balanco { Descricao = GalraRexTeste.Nome("BALANCO"), CodigoResponsavel = 1, DataInicio = DateTime.Today, DataConclusao = DateTime.Today, TipoBalanco = 1 };
            balanco.Contagens.Add(new BalancoContagem { CodigoResponsavel = 1, Descricao = "CONTAGEM 1" });
            // Two counts and no start; the closing is only computed here, never run.
            balanco.Contagens.Add(new BalancoContagem { CodigoResponsavel = 1, Descricao = "CONTAGEM 2" });
            balanco.Codigo = controlador.Salvar(balanco).CodigoRegistro;
            using (var conexao = new NpgsqlConnection("Host=localhost;Username=enterprise;Password=enterprise;Database=enterprise"))
            {
                conexao.Open();
                // Its own product and address, so that no other balance reads the 5 saved here.
                var comando = new NpgsqlCommand("INSERT INTO produto (codigo, descricao) VALUES (@produto, 'TESTE');" +
                    "INSERT INTO tb_endereco_estoque (descricao) VALUES ('TESTE') RETURNING pk_endereco_estoque", conexao);
                // A product code of its own, with spaces removed, is bound once and used by both
                // inserts.
                comando.Parameters.AddWithValue("produto", GalraRexTeste.Nome("T").Replace(" ", ""));
                // The RETURNING value of the new address comes back as the scalar.
                long endereco = (long)comando.ExecuteScalar();
                // The same command is reused, so "produto" is still bound; a balance of 5 is
                // stored for company 0 at the new address.
                comando.CommandText = "INSERT INTO tb_endereco_estoque_saldo (fk_empresa, fk_endereco_estoque, fk_produto, quantidade) VALUES (0, @endereco, @produto, 5)";
                comando.Parameters.AddWithValue("endereco", endereco);
                comando.ExecuteNonQuery();
                try
                {
                    // Each count saves 1 of the product at the new address.
                    foreach (var contagem in controlador.ObterBalanco(balanco.Codigo).Contagens)
                    {
                        var item = new BalancoContagemItem { Contagem = contagem.Codigo, CodigoProduto = (string)comando.Parameters["produto"].Value, QuantidadeBalanco = 1 };
                        item.Enderecos.Add(new BalancoContagemItemEndEst { CodigoEndereco = endereco, Quantidade = 1 });
                        Assert.True(controlador.SalvarItens(item).Status);
                    }
                    // Worked example: the two counts sum to 2, and the balance of 5 is taken once,
                    // giving 2 − 5 = −3; taking it once per count would give (1 − 5) + (1 − 5) =
                    // −8.
                    Assert.Equal(-3, controlador.ObterFechamentoBalanco(balanco.Codigo, 0, 1).Single().Enderecos.Single(e => e.EnderecoEstoque == endereco).QuantidadeAlterada);
                }
                finally
                {
                    // The balance is cancelled before the rows it uses are deleted; the deletes
                    // then run balance, address, product, in that order.
                    balanco.Status = 3;
                    balanco.ItensFechamento = controlador.ObterFechamentoBalanco(balanco.Codigo, 0, 0);
                    controlador.AlterarStatus(balanco);
                    comando.CommandText = "DELETE FROM tb_endereco_estoque_saldo WHERE fk_endereco_estoque = @endereco; DELETE FROM tb_endereco_estoque WHERE pk_endereco_estoque = @endereco; DELETE FROM produto WHERE codigo = @produto";
                    comando.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Balanço "por endereço" of the tracked 7509, found in neither address 1 nor 2: its lots
        /// L7509A, kept in address 1, and L7509B, kept in address 2, are both closed at 0.
        /// </summary>
        [Fact]
        public void Balanco_por_endereco_zera_os_lotes_nao_contados_de_cada_endereco()
        {
            GalraRexTeste.PrepareContexto();
            ContextoPrincipal.Principal.Sessao.ObtenhaItem<IParametroLegado>("ParametroLegado").UtilizaEnderecoEstoque = true;
            var controlador = new ControladorBalanco();
            var balanco = new Balanco { Descricao = GalraRexTeste.Nome("BALANCO"), CodigoResponsavel = 1, DataInicio = DateTime.Today, DataConclusao = DateTime.Today, TipoBalanco = 1 };
            balanco.Contagens.Add(new BalancoContagem { CodigoResponsavel = 1, Descricao = "CONTAGEM 1" });
            balanco.Codigo = controlador.Salvar(balanco).CodigoRegistro;
            long contagem = controlador.ObterBalanco(balanco.Codigo).Contagens[0].Codigo;
            // A tracked product with two address lines and no quantities, so nothing is counted in
            // either address.
            var item = new BalancoContagemItem { Contagem = contagem, CodigoProduto = "7509", ControlaRastreabilidade = true };
            item.Enderecos.Add(new BalancoContagemItemEndEst { CodigoEndereco = 1 });
            item.Enderecos.Add(new BalancoContagemItemEndEst { CodigoEndereco = 2 });
            Assert.True(controlador.SalvarItens(item).Status);
            using (var conexao = new NpgsqlConnection("Host=localhost;Username=enterprise;Password=enterprise;Database=enterprise"))
            {
                conexao.Open();
                // Two lot rows are inserted by column position, one per address, and each row's
                // ctid text is returned so the cleanup removes exactly these rows.
                var linhas = new NpgsqlCommand("INSERT INTO tb_endereco_estoque_rastreabilidade VALUES (1, 'L7509A'), (2, 'L7509B') RETURNING ctid::text", conexao);
                var inseridas = new List<string>();
                using (var leitor = linhas.ExecuteReader())
                    while (leitor.Read()) inseridas.Add(leitor.GetString(0));
                try
                {
                    // Single: the balance holds only 7509, read as a by-address closing.
                    BalancoFechamento fechamento = controlador.ObterFechamentoBalanco(balanco.Codigo, 0, 1).Single();
                    // Both lots must be among those closed at 0, listed in sorted order.
                    Assert.Equal(new[] { "L7509A", "L7509B" }, fechamento.Rastreabilidades.Where(r => r.QuantidadeBalanco == 0).Select(r => r.Identificador).OrderBy(l => l));
                }
                finally
                {
                    // Deletes by the saved ctid texts, passed as one array parameter.
                    var apagar = new NpgsqlCommand("DELETE FROM tb_endereco_estoque_rastreabilidade WHERE ctid::text = ANY(@linhas)", conexao);
                    apagar.Parameters.AddWithValue("linhas", inseridas.ToArray());
                    apagar.ExecuteNonQuery();
                    // The balance is cancelled after the lot rows are removed.
                    balanco.Status = 3;
                    balanco.ItensFechamento = controlador.ObterFechamentoBalanco(balanco.Codigo, 0, 0);
                    controlador.AlterarStatus(balanco);
                }
            }
        }

        /// <summary>
        /// Groups 9100001 and 91000012 of one structure each have a child (29100002 and 9100002)
        /// whose parent and own codes run together to the same digits: both show in the DRE, and
        /// the structure opens for editing with its five groups.
        /// </summary>
        [Fact]
        public void Dre_com_grupos_de_codigos_que_se_emendam_iguais_mostra_cada_grupo()
        {
            GalraRexTeste.PrepareContexto();
            // Worked example: parent 9100001 joined to 29100002 and parent 91000012 joined to
            // 9100002 both give 910000129100002.
            PesquisaTests.Execute("INSERT INTO tb_estrutura_resultados VALUES (9100000, 'E'); INSERT INTO tb_grupo_resultados (pk_grupo_resultados, descricao, fk_grupo_pai, fk_estrutura_resultados, nivel) VALUES (9100000, 'RESULTADO', 0, 9100000, 0), " +
                "(9100001, 'A', 9100000, 9100000, 1), (91000012, 'B', 9100000, 9100000, 1), (29100002, 'A1', 9100001, 9100000, 2), (9100002, 'B1', 91000012, 9100000, 2)");
            try
            {
                ResultadoDRE resultado = new FachadaRelatorioDRE().ObterResultados(new GeracaoDRE { Estrutura = 9100000 });
                // Both level-2 groups must appear, even though their joined codes are the same
                // digits.
                Assert.Equal(new[] { "A1", "B1" }, resultado.Grupos.Values.Where(g => g.Nivel == 2).Select(g => g.Descricao).OrderBy(d => d));
                // Five groups: the root, two at level 1 and two at level 2.
                Assert.Equal(5, ((EstruturaResultados)new ControladorCadEstruturasResultados().Obter(9100000)).Grupos.Count);
            }
            finally
            {
                // Groups are deleted before their structure.
                PesquisaTests.Execute("DELETE FROM tb_grupo_resultados WHERE fk_estrutura_resultados = 9100000; DELETE FROM tb_estrutura_resultados WHERE pk_estrutura_resultados = 9100000");
            }
        }
    }
}
