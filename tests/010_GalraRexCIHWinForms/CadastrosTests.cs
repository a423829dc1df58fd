/*
 * Exercises GalraRex WinForms screens, opened from TelaPrincipal's menu or built directly,
 * together with their controllers and facades. Cadastros are saved, looked up in a new copy of the
 * screen and removed. The balance, kit, grade, simulator, chart and password screens are driven
 * through their buttons and handlers. Each test calls PrepareContexto first, and each click's
 * result is compared with the messages the screen is expected to show, an empty list meaning none.
 * Handlers with no public trigger, such as Leave, KeyDown and OnDoubleClick, are invoked through
 * reflection, as a user's focus change, key or double-click would fire them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.CIH_WinForms;
using GalraRex.CIH_WinForms.Autenticacao;
using GalraRex.CIH_WinForms.Cadastros;
using GalraRex.CIH_WinForms.Cadastros.BensImobilizados;
using GalraRex.CIH_WinForms.Cadastros.ContasContabeis;
using GalraRex.CIH_WinForms.Estoque;
using GalraRex.CIH_WinForms.Financeiro;
using GalraRex.CIH_WinForms.Logistica;
using GalraRex.CIH_WinForms.Utilidades;
using GalraRex.Controle.Controladores.Cadastros.ContasContabeis;
using GalraRex.Controle.Controladores.Cadastros.EstruturasResultados;
using GalraRex.Controle.Controladores.Cadastros.MetasVendas;
using GalraRex.Controle.Controladores.Estoque;
using GalraRex.Controle.Controladores.PaineisGerenciais;
using GalraRex.DominioProblema.Cadastros.EstruturasResultados;
using GalraRex.DominioProblema.Cadastros.MetasVendas;
using GalraRex.DominioProblema.Enumeradores;
using GalraRex.DominioProblema.Estoque;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.FachadaPersistencia.Fachadas.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Venda;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using SylaLix.GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using Xunit;
using static EnterpriseApplications.Tests.GalraRex.GalraRexTeste;

namespace EnterpriseApplications.Tests.GalraRex
{
    /// <summary>
    /// The screens of GalraRex's Cadastros menu, each opened from the main window's menu: a record
    /// is saved, then read back (found through the screen's lookup in a new copy of the screen,
    /// where the screen has one) and removed where the screen removes.
    /// </summary>
    public class CadastrosTests
    {
        /// <summary>
        /// The messages one successful bSalvar click shows.
        /// </summary>
        private static readonly string[] Salvo = { "Registro salvo com sucesso!" };
        /// <summary>
        /// One bExcluir click shows the confirmation question and then the success message, so both
        /// are expected, in that order.
        /// </summary>
        private static readonly string[] Excluido = { "Deseja realmente excluir o registro?", "Registro excluido com sucesso!" };

        /// <summary>
        /// Inserts a record with the fields the action fills, finds it by the lookup field and
        /// checks it with the other action, then removes it.
        /// </summary>
        private static void SalveEncontreExclua(string item, Action<Form> preencha, string campoCodigo, Action<Form> confira, string codigo = "txtCodigo")
        {
            // The context is set up before TelaPrincipal is created, and both screen copies below
            // are opened from this one main window.
            PrepareContexto();
            using (TelaPrincipal principal = new TelaPrincipal())
            {
                principal.Show();
                string salvo;
                // First copy: insert, fill, save and keep the code the save put in the code box;
                // an empty code would mean nothing was stored.
                using (FormCadastro tela = Abra<FormCadastro>(principal, item))
                {
                    Assert.Empty(Clique(tela, "bInserir"));
                    preencha(tela);
                    Assert.Equal(Salvo, Clique(tela, "bSalvar"));
                    salvo = Texto(tela, codigo);
                    Assert.NotEqual("", salvo);
                }
                // A fresh copy holds none of the first one's state, so what the lookup brings back
                // comes from storage.
                using (FormCadastro tela = Abra<FormCadastro>(principal, item))
                {
                    // The lookup searches the campoCodigo column for the saved code and is
                    // expected to show no message.
                    Assert.Empty(Clique(tela, "bPesquisar", campoCodigo, salvo));
                    // The screen has the keys again once the lookup is gone (F8 closes it).
                    Assert.True(tela.ContainsFocus);
                    Assert.Equal(salvo, Texto(tela, codigo));
                    // The screen's own check runs before the delete, while the record is still
                    // loaded.
                    confira(tela);
                    Assert.Equal(Excluido, Clique(tela, "bExcluir"));
                }
            }
        }

        [Fact]
        public void Centro_de_custo_salvo_encontrado_e_excluido()
        {
            string nome = Nome("CC");
            SalveEncontreExclua("Centros de Custo", t => Texto(t, "txtNome", nome), "Código", t => Assert.Equal(nome, Texto(t, "txtNome")));
        }

        [Fact]
        public void Sazonalidade_salva_encontrada_e_excluida()
        {
            string nome = Nome("SAZONALIDADE");
            // The type combo is set to index 1, and the same index must come back after the
            // lookup.
            SalveEncontreExclua("Sazonalidades de Metas",
                t => { Texto(t, "txtDescricao", nome); Campo<ComboBox>(t, "cboTipo").SelectedIndex = 1; }, "Código",
                t => { Assert.Equal(nome, Texto(t, "txtDescricao")); Assert.Equal(1, Campo<ComboBox>(t, "cboTipo").SelectedIndex); });
        }

        [Fact]
        public void Estrutura_de_resultados_salva_encontrada_e_excluida()
        {
            string nome = Nome("ESTRUTURA");
            SalveEncontreExclua("Estruturas de Resultado", t => Texto(t, "txtDescricao", nome), "Código", t => Assert.Equal(nome, Texto(t, "txtDescricao")));
        }

        /// <summary>Two structures, each with a group under its root, entered one after the other in one window and reloaded with no group shown.</summary>
        [Fact]
        public void Duas_estruturas_com_grupo_salvas_na_mesma_tela()
        {
            PrepareContexto();
            using (TelaPrincipal principal = new TelaPrincipal())
            {
                principal.Show();
                // Both passes share one screen, so the second shows that inserting after a save
                // with a group starts clean.
                using (FormCadastro tela = Abra<FormCadastro>(principal, "Estruturas de Resultado"))
                    foreach (string grupo in new[] { Nome("GRUPO"), Nome("GRUPO") })
                    {
                        Assert.Empty(Clique(tela, "bInserir"));
                        Texto(tela, "txtDescricao", Nome("ESTRUTURA"));
                        Texto(tela, "txtDescricaoGrupo", grupo);
                        Assert.Empty(Clique(tela, "bAdicionarGrupo"));
                        Assert.Equal(Salvo, Clique(tela, "bSalvar"));
                        // Reloaded with no group selected, so no group is shown.
                        Assert.Equal("", Texto(tela, "txtDescricaoGrupo"));
                        // The controller reads the saved structure to prove the group was stored,
                        // since the screen no longer shows it. It then removes the structure
                        // directly, so the next pass leaves nothing behind.
                        var controlador = new ControladorCadEstruturasResultados();
                        long codigo = long.Parse(Texto(tela, "txtCodigo"));
                        Assert.Contains(((EstruturaResultados)controlador.Obter(codigo)).Grupos.Values, g => g.Descricao == grupo);
                        Assert.True(controlador.Excluir(codigo).Status);
                    }
            }
        }

        [Fact]
        public void Utilizacao_de_bem_salva_encontrada_e_excluida()
        {
            string nome = Nome("UTILIZACAO");
            // Useful life 60 and cost center 1; on lookup the test expects the center's name
            // "GERAL" to be filled in from code 1.
            SalveEncontreExclua("Utilizações de Bem",
                t => { Texto(t, "txtDescricao", nome); Texto(t, "txtVidaUtil", "60"); Texto(t, "txtCodigoCentroCusto", "1"); }, "Código",
                t => { Assert.Equal(nome, Texto(t, "txtDescricao")); Assert.Equal("60", Texto(t, "txtVidaUtil")); Assert.Equal("GERAL", Texto(t, "txtNomeCentroCusto")); });
        }

        [Fact]
        public void Meta_de_vendas_salva_encontrada_e_excluida()
        {
            string nome = Nome("META");
            // Seasonality 1 is expected to show as "MENSAL" once the goal is read back.
            SalveEncontreExclua("Metas de Vendas",
                t => { Texto(t, "txtDescricao", nome); Texto(t, "txtCodigoSazonalidade", "1"); Texto(t, "txtRazao", "1"); }, "Código",
                t => { Assert.Equal(nome, Texto(t, "txtDescricao")); Assert.Equal("MENSAL", Texto(t, "txtDescricaoSazonalidade")); });
        }

        /// <summary>Two goals by product, each with a seller and a product, entered one after the other in one window, which then closes.</summary>
        [Fact]
        public void Duas_metas_com_vendedor_e_produto_salvas_na_mesma_tela()
        {
            PrepareContexto();
            using (TelaPrincipal principal = new TelaPrincipal())
            {
                principal.Show();
                // Not in a using: bSair must close and dispose the screen, as the last assertion
                // checks.
                FormCadastro tela = Abra<FormCadastro>(principal, "Metas de Vendas");
                for (int meta = 0; meta < 2; meta++)
                {
                    Assert.Empty(Clique(tela, "bInserir"));
                    Texto(tela, "txtDescricao", Nome("META"));
                    Texto(tela, "txtCodigoSazonalidade", "1");
                    Campo<ComboBox>(tela, "cboTipo").SelectedIndex = 1;
                    // Each goal gets an item for seller 7001 worth 100, then a reference to
                    // product 7507 worth 50 under that item.
                    Texto(tela, "txtCodigoVendedor", "7001");
                    Texto(tela, "txtValorItem", "100");
                    Assert.Empty(Clique(tela, "bAdicionarItem"));
                    Texto(tela, "txtCodigoReferencia", "7507");
                    Texto(tela, "txtValorReferencia", "50");
                    Assert.Empty(Clique(tela, "bAdicionarReferencia"));
                    Assert.Equal(Salvo, Clique(tela, "bSalvar"));
                    var controlador = new ControladorCadMetaVendas();
                    long codigo = long.Parse(Texto(tela, "txtCodigo"));
                    // The stored goal must hold exactly one item with exactly one reference,
                    // product 7507.
                    Assert.Equal("7507", ((MetaVendas)controlador.Obter(codigo)).Itens.Single().MetasFornecedorProduto.Single().CodigoReferencia);
                    // Deleted through the controller, not the screen, before the next pass inserts
                    // again.
                    Assert.True(controlador.Excluir(codigo).Status);
                }
                Assert.Empty(Clique(tela, "bSair"));
                Assert.True(tela.IsDisposed);
            }
        }

        [Fact]
        public void Configuracao_de_impressao_salva_encontrada_e_excluida()
        {
            string impressora = Nome("IMPRESSORA");
            SalveEncontreExclua("Configurações de Impressão",
                t => { Texto(t, "cboImpressora", impressora); Texto(t, "txtMargemEsquerda", "1"); Texto(t, "txtMargemDireita", "2"); Texto(t, "txtLarguraPapel", "80"); Texto(t, "txtTamanhoFonteItens", "8"); }, "Código",
                t => { Assert.Equal(impressora, Texto(t, "cboImpressora")); Assert.Equal("80", Texto(t, "txtLarguraPapel")); });
        }

        [Fact]
        public void Conta_contabil_salva_encontrada_e_excluida()
        {
            // A random seven-digit account (1000000 to 9999998) makes a repeat of an earlier run's
            // account unlikely. The controller's check digit is computed here to compare with the
            // one the screen fills.
            string nome = Nome("CONTA"), conta = new Random().Next(1000000, 9999999).ToString();
            string digito = new ControladorContaContabil().ObterDigitoVerificador(long.Parse(conta)).ToString();
            // This screen is looked up by the "Conta" column and keeps its key in txtConta, so
            // both are passed in place of the defaults.
            SalveEncontreExclua("Contas Contábeis",
                t =>
                {
                    Texto(t, "txtConta", conta);
                    // Leaving the box computes the check digit, as a user tabbing out of it.
                    typeof(FormCadContasContabeis).GetMethod("txtConta_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(t, new object[] { t, EventArgs.Empty });
                    Texto(t, "txtDescricao", nome);
                }, "Conta",
                t => { Assert.Equal(conta, Texto(t, "txtConta")); Assert.Equal(digito, Texto(t, "txtDigito")); Assert.Equal(nome, Texto(t, "txtDescricao")); }, "txtConta");
        }

        [Fact]
        public void Bem_imobilizado_salvo_encontrado_e_excluido()
        {
            SalveEncontreExclua("Bens Imobilizados",
                t =>
                {
                    // Product and ledger account are filled through the screen's own methods,
                    // which return a status; utilization 1 goes in as text. On lookup, product
                    // 7507 is expected to read back described as "produto teste".
                    FormCadBemImobilizado tela = (FormCadBemImobilizado)t;
                    Assert.True(tela.PreencherProduto("7507").Status);
                    Assert.True(tela.PreencherContaContabil("10101").Status);
                    Texto(t, "txtCodigoUtilizacaoBem", "1");
                }, "Código",
                t => { Assert.Equal("produto teste", Texto(t, "txtDescricaoProduto")); Assert.Equal("10101", Texto(t, "txtCodigoContaContabil")); });
        }

        [Fact]
        public void Conta_padrao_salva_e_lida_de_volta()
        {
            PrepareContexto();
            using (TelaPrincipal principal = new TelaPrincipal())
            {
                principal.Show();
                using (FormConfiguracaoContasPadrao tela = Abra<FormConfiguracaoContasPadrao>(principal, "Configuração de Contas Padrão"))
                {
                    // Editing is started before the grid is changed.
                    Assert.Empty(Clique(tela, "bAlterar"));
                    DataGridView contas = Campo<DataGridView>(tela, "gridContas");
                    // Any row already kept for "Títulos a Pagar" is removed first. After the add
                    // there is then one such row, which the Single lookup on reopening requires.
                    foreach (DataGridViewRow linha in contas.Rows)
                        if ((string)linha.Cells[1].Value == "Títulos a Pagar")
                        {
                            // The Delete key on the grid removes the current row, as a user does.
                            contas.CurrentCell = linha.Cells[1];
                            typeof(FormConfiguracaoContasPadrao).GetMethod("gridContas_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(tela, new object[] { contas, new KeyEventArgs(Keys.Delete) });
                            break;
                        }
                    // The type, then account 10101, then the add button put the new row in the
                    // grid before the save.
                    Campo<ComboBox>(tela, "cboTipoConta").SelectedItem = "Títulos a Pagar";
                    Assert.True(tela.PreencherContaContabil("10101").Status);
                    Assert.Empty(Clique(tela, "bAdicionarConta"));
                    Assert.Equal(new[] { "Configurações salvas com sucesso!" }, Clique(tela, "bSalvar"));
                }
                using (FormConfiguracaoContasPadrao tela = Abra<FormConfiguracaoContasPadrao>(principal, "Configuração de Contas Padrão"))
                {
                    // The second copy reads what was saved; column 3 of the row holds the account.
                    DataGridViewRow titulos = Campo<DataGridView>(tela, "gridContas").Rows.Cast<DataGridViewRow>().Single(l => (string)l.Cells[1].Value == "Títulos a Pagar");
                    Assert.Equal("10101", titulos.Cells[3].Value);
                }
            }
        }

        [Fact]
        public void Kit_montado_e_estoque_lido_de_volta()
        {
            PrepareContexto();
            using (TelaPrincipal principal = new TelaPrincipal())
            {
                principal.Show();
                using (TelaManutencaoKITProdutos tela = Abra<TelaManutencaoKITProdutos>(principal, "ManutencaoKit"))
                {
                    // Before the operation, the stock of kit 7508 and column 4 of its first part
                    // are read.
                    Assert.True(tela.PreencherProduto("7508"));
                    decimal estoque = decimal.Parse(Texto(tela, "txtEstoque"));
                    decimal parte = decimal.Parse((string)Campo<DataGridView>(tela, "gridItens").Rows[0].Cells[4].Value);
                    // Operation index 0 with quantity 1: afterwards the kit's stock is expected to
                    // rise by 1 and the first part's value to fall by 2, so 5 and 10 would become
                    // 6 and 8.
                    Campo<ComboBox>(tela, "cboOperacao").SelectedIndex = 0;
                    Texto(tela, "txtQuantidade", "1");
                    Assert.Equal(new[] { "Manutenção do kit realizada com sucesso!" }, Clique(tela, "bConfirmar"));
                    // Filling the product again reloads both values from storage.
                    Assert.True(tela.PreencherProduto("7508"));
                    Assert.Equal(estoque + 1, decimal.Parse(Texto(tela, "txtEstoque")));
                    Assert.Equal(parte - 2, decimal.Parse((string)Campo<DataGridView>(tela, "gridItens").Rows[0].Cells[4].Value));
                }
            }
        }

        /// <summary>
        /// Kit 7508 whose part is batch-tracked, sent as the screen sends it (no batch chosen): the
        /// part's batch step fails, the kit's later steps succeed, and the failure is reported.
        /// Taking the kit apart again puts the stock back.
        /// </summary>
        [Fact]
        public void Kit_montado_com_uma_etapa_falha_informa_a_falha()
        {
            PrepareContexto();
            var controlador = new ControladorManutencaoKit();
            IProdutoKit kit = controlador.ObterProdutoKit("7508");
            // One kit that uses 2 of its first part, marked batch-tracked with an empty batch
            // list.
            kit.QuantidadeLancar = 1;
            kit.Itens[0].QuantidadeTotal = 2;
            kit.Itens[0].ControlaRastreabilidade = true;
            kit.Itens[0].Rastreabilidades = new List<IRastreabilidade>();
            Assert.False(controlador.MontarKit(kit).Status);
            // Tracking is turned off before taking the kit apart, so the reverse does not stop on
            // the same empty batch list.
            kit.Itens[0].ControlaRastreabilidade = false;
            Assert.True(controlador.DesmontarKit(kit).Status);
        }

        /// <summary>
        /// The menu opens the grade of product 7507 with no movement to link to, and a movement
        /// is read back by its link; so the screen is opened here as the menu opens it, with a link
        /// of the test's own.
        /// </summary>
        [Fact]
        public void Movimento_grade_salvo_e_lido_de_volta()
        {
            PrepareContexto();
            // A random link from 1,000,000 to 1,999,999 keeps this movement apart from others when
            // it is read back by link.
            long vinculo = new Random().Next(1000000, 2000000);
            // Built directly with product 7507, entry type and the test's link.
            using (TelaEntradaSaidaGrade tela = new TelaEntradaSaidaGrade("7507", "produto teste", EStatusMovimentoCaracteristica.Entrada, vinculo))
            {
                tela.Show();
                DataGridView grade = Campo<DataGridView>(tela, "gridGrade");
                // Row 0 is expected to be characteristic "P"; 3 units go into its column 3.
                Assert.Equal("P", grade.Rows[0].Cells[1].Value);
                grade.Rows[0].Cells[3].Value = "3";
                Assert.Equal(new[] { "Movimento grade salvo com sucesso!" }, Clique(tela, "bConfirmar"));
            }
            var fachada = new FachadaMovimentoCaracteristica();
            // The saved movement is read by link and entry type, and exactly one is expected, for
            // characteristic 1 with quantity 3. It is then removed by link.
            MovimentoCaracteristicaProduto salvo = fachada.ObterMovimentoCaracteristicaPorCodigoMovimento(vinculo, EStatusMovimentoCaracteristica.Entrada).Single();
            Assert.Equal(1, salvo.CodigoCaracteristica);
            Assert.Equal(3, salvo.Quantidade);
            Assert.True(fachada.ExcluirMovimentoCaracteristicaPorCodigoMovimento(vinculo).Status);
        }

        [Fact]
        public void Balanco_salvo_e_encontrado()
        {
            PrepareContexto();
            // codigo is filled inside the first modal's callback and read after that modal closes.
            string descricao = Nome("BALANCO"), codigo = null;
            using (TelaPrincipal principal = new TelaPrincipal())
            {
                principal.Show();
                AbraModal<TelaBalanco>(principal, "Balanço", tela =>
                {
                    Texto(tela, "txtDescricaoBalanco", descricao);
                    Texto(tela, "txtResponsavelBalanco", "1");
                    Texto(tela, "txtCodigoUsuario", "1");
                    Texto(tela, "txtDescricao", "CONTAGEM 1");
                    Assert.Empty(Clique(tela, "btnAdicionar"));
                    Assert.Equal(new[] { "Cadastro Salvo!" }, Clique(tela, "btnSalvar"));
                    codigo = Texto(tela, "txtCodigoBalanco");
                });
                // A code of "0" means nothing was saved, as the refused save at the end of this
                // file shows.
                Assert.NotEqual("0", codigo);
                AbraModal<TelaBalanco>(principal, "Balanço", tela =>
                {
                    // A new modal copy finds the balance by code. The screen must be usable again
                    // once the lookup closes, and the first count's description sits in column 3.
                    Assert.Empty(Clique(tela, "btnPesquisar", "Código", codigo));
                    Assert.True(tela.Enabled);
                    Assert.Equal(codigo, Texto(tela, "txtCodigoBalanco"));
                    Assert.Equal(descricao, Texto(tela, "txtDescricaoBalanco"));
                    Assert.Equal("CONTAGEM 1", Campo<DataGridView>(tela, "gridContagens").Rows[0].Cells[3].Value);
                    Assert.Empty(Clique(tela, "btnSair"));
                });
                // Once the modal closes, the main window is enabled again.
                Assert.True(principal.Enabled);
            }
        }

        /// <summary>
        /// The password screen Finalizar opens for closing a balance: the typed password must be
        /// the user's, and only a user with the permission in menu is granted it.
        /// </summary>
        [Fact]
        public void Senha_de_fechamento_do_balanco_confere_a_senha_e_a_permissao()
        {
            PrepareContexto();
            using (TelaSenhaNova tela = new TelaSenhaNova(ETipoPermissao.AutorizacaoParaFechamentoBalanco, "TelaBalanco"))
            {
                tela.Show();
                // Each attempt types the user code, fires the Return-key handler (with no sender)
                // as pressing Enter would, types the password and confirms, returning the messages
                // shown.
                Func<string, string, IList<string>> confirme = (usuario, senha) =>
                {
                    Texto(tela, "txtCodigoUsuario", usuario);
                    typeof(TelaSenhaNova).GetMethod("txtCodigoUsuario_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(tela, new object[] { null, new KeyEventArgs(Keys.Return) });
                    Texto(tela, "txtSenha", senha);
                    return Clique(tela, "Confirmar");
                };
                // User 1 with password 2 fails the password check. User 2 with password 1 passes
                // it but lacks the permission. Only user 1 with password 1 passes both, with no
                // message.
                Assert.Equal(new[] { "Usuário e senha não conferem." }, confirme("1", "2"));
                Assert.Equal(new[] { "Usuário USUARIO não possui esta permissão." }, confirme("2", "1"));
                // Neither failed attempt grants the permission.
                Assert.False(tela.PermissaoConcedida);
                Assert.Empty(confirme("1", "1"));
                Assert.True(tela.PermissaoConcedida);
            }
        }

        [Fact]
        public void Log_pendente_resolvido_na_tela_de_log_nao_bloqueia_o_fechamento()
        {
            PrepareContexto();
            ControladorBalanco controlador = new ControladorBalanco();
            // The current tick count serves as a balance number of this run's own, so logs from
            // other runs are not counted.
            long balanco = DateTime.Now.Ticks;
            // One pending log: error code 1, product not found, with an empty product code.
            Assert.True(controlador.CriarBalancoLog(new BalancoLog { Balanco = balanco, Identificador = "999", CodigoErro = 1, Descricao = "Produto não localizado na base de dados", CodigoProduto = "" }).Status);
            Assert.True(controlador.ExisteLogBalanco(balanco));
            using (TelaBalancoLog tela = new TelaBalancoLog(controlador.ObterBalancoLogs(balanco)))
            {
                tela.Show();
                // Resolving on the log screen is expected to leave no pending log and to turn the
                // single log's Status true.
                Assert.Empty(Clique(tela, "bResolver"));
            }
            Assert.False(controlador.ExisteLogBalanco(balanco));
            Assert.True(controlador.ObterBalancoLogs(balanco).Single().Status);
        }

        /// <summary>
        /// F8 on a product counted by lot L7509A (3): A becomes 1 and L7509B 2 is added. The item
        /// must stay the sum of its lots, or closing refuses it as a product without lots.
        /// </summary>
        [Fact]
        public void Lote_acrescentado_no_F8_deixa_o_item_igual_a_soma_dos_lotes()
        {
            PrepareContexto();
            ControladorBalanco controlador = new ControladorBalanco();
            Balanco balanco = new Balanco { Descricao = Nome("BALANCO"), CodigoResponsavel = 1, DataInicio = DateTime.Today, DataConclusao = DateTime.Today };
            balanco.Contagens.Add(new BalancoContagem { CodigoResponsavel = 1, Descricao = "CONTAGEM 1" });
            // The code Salvar returns is kept on the balance for the later status change; the
            // count's code comes from reloading the balance.
            balanco.Codigo = controlador.Salvar(balanco).CodigoRegistro;
            long contagem = controlador.ObterBalanco(balanco.Codigo).Contagens[0].Codigo;
            // Product 7509 counted as 3, all of it in lot L7509A.
            BalancoContagemItem item = new BalancoContagemItem { Contagem = contagem, CodigoProduto = "7509", QuantidadeBalanco = 3, ControlaRastreabilidade = true };
            item.Rastreabilidades.Add(new BalancoContagemItemRast { Identificador = "L7509A", QuantidadeBalanco = 3 });
            Assert.True(controlador.SalvarItens(item).Status);
            // Reloaded so the item carries the code and the lots as stored.
            item = (BalancoContagemItem)controlador.ObterProdutoBalanco("7509", contagem);
            using (TelaBalancoRastreabilidade tela = new TelaBalancoRastreabilidade(item, item.Rastreabilidades, 3, 0, 0))
            {
                tela.Show();
                // Entering A with 1 lowers it and entering B with 2 adds a lot: 1 + 2 = 3, the
                // item's count.
                foreach (string[] lote in new[] { new[] { "L7509A", "1" }, new[] { "L7509B", "2" } })
                {
                    Texto(tela, "txtIdentificador", lote[0]);
                    Texto(tela, "txtQuantidade", lote[1]);
                    Assert.Empty(Clique(tela, "bAdicionar"));
                }
                Assert.Empty(Clique(tela, "bConfirmar"));
            }
            // With the lots summing to the item, validation passes.
            Assert.True(controlador.ValidaRastreabilidadesBalanco(item.Codigo));
            // Status 3 and the closing items are sent to AlterarStatus; the test passes as long as
            // that call does not throw.
            balanco.Status = 3;
            balanco.ItensFechamento = controlador.ObterFechamentoBalanco(balanco.Codigo, 0, 0);
            controlador.AlterarStatus(balanco);
        }

        /// <summary>In the average simulator, a double-click on the empty payment grid leaves the item buttons as they were.</summary>
        [Fact]
        public void Duplo_clique_na_grade_de_pagamentos_vazia_nao_entra_em_edicao()
        {
            PrepareContexto();
            using (TelaSimuladorMediaFinanceira tela = new TelaSimuladorMediaFinanceira())
            {
                tela.Show();
                // With payments chosen, the enabled state of four buttons is stored, then the
                // grid's protected OnDoubleClick is called through reflection.
                Campo<RadioButton>(tela, "rdBtnPagamentos").Checked = true;
                string[] botoes = { "btnAdicionarItem", "btnRemoverItem", "btnPesquisarTitulosVencidos", "btnSalvar" };
                bool[] antes = botoes.Select(b => Campo<Control>(tela, b).Enabled).ToArray();
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Campo<Control>(tela, "gridPagamentos"), new object[] { EventArgs.Empty });
                // Every button must be as it was before.
                Assert.Equal(antes, botoes.Select(b => Campo<Control>(tela, b).Enabled).ToArray());
            }
        }

        /// <summary>In a new average simulation, a due item of 1.000,00 at 30 days gives a due average of 30 days;
        /// clearing that item, opened by double-click, lets the user choose payments again.</summary>
        [Fact]
        public void Simulacao_nova_calcula_a_media_dos_vencimentos_e_limpar_o_item_libera_os_pagamentos()
        {
            PrepareContexto();
            using (TelaSimuladorMediaFinanceira tela = new TelaSimuladorMediaFinanceira())
            {
                tela.Show();
                Assert.Empty(Clique(tela, "Inserir"));
                Texto(tela, "txtJuros", "1");
                Texto(tela, "txtItemNum", "1");
                Texto(tela, "txtItemValor", "1000");
                Texto(tela, "txtItemPrazo", "30");
                Assert.Empty(Clique(tela, "btnAdicionarItem"));
                // One due item of 1000 at 30 days: the average term weighted by value is 1000 × 30
                // / 1000 = 30.
                Assert.Equal("30", Texto(tela, "txtMediaDiasVencimento"));
                // Double-clicking the due grid opens the item for editing, and payments can't be
                // chosen while it is open; cancelling the item lets them be chosen again.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Campo<Control>(tela, "gridVencimentos"), new object[] { EventArgs.Empty });
                Assert.False(Campo<RadioButton>(tela, "rdBtnPagamentos").Enabled);
                Assert.Empty(Clique(tela, "sbBtnCancelItem"));
                Assert.True(Campo<RadioButton>(tela, "rdBtnPagamentos").Enabled);
            }
        }

        /// <summary>In the average simulator, disabling the components while due items are chosen leaves the due grid disabled.</summary>
        [Fact]
        public void Simulador_com_componentes_desabilitados_deixa_a_grade_de_vencimentos_desabilitada()
        {
            PrepareContexto();
            using (TelaSimuladorMediaFinanceira tela = new TelaSimuladorMediaFinanceira())
            {
                tela.Show();
                // Due items are chosen and then the components are disabled; the due grid must
                // stay disabled too.
                Campo<RadioButton>(tela, "rdBtnVencimentos").Checked = true;
                tela.AlteraEstadoComponentes(false);
                Assert.False(Campo<Control>(tela, "gridVencimentos").Enabled);
            }
        }

        /// <summary>A chart prepared with the purchase panel's pie and then again with its bars (both series named
        /// "MaisVendidos") holds the bars alone, so drawing it adds one series by that name.</summary>
        [Fact]
        public void Grafico_preparado_de_novo_com_a_mesma_serie_guarda_so_a_nova()
        {
            var controlador = new ControladorPainelAnaliseComprasCliente();
            var itens = new List<dtoItemVendido> { new dtoItemVendido { NomeProduto = "A", QuantidadeCompras = 3 } };
            using (Chart grafico = new Chart())
            {
                var utilitario = new UtilitarioApresentacaoGrafico(grafico);
                // Pie first, then bars, both with a series named "MaisVendidos". Single fails if
                // the second preparation added a series beside the first, and the one left must be
                // the bars' Column type.
                utilitario.PrepareChart(controlador.ObtenhaDadosGraficoPizza(itens));
                utilitario.PrepareChart(controlador.ObtenhaDadosGraficoBarras(itens));
                Assert.Equal(SeriesChartType.Column, utilitario.DadosChart.Series.Single().TipoGrafico);
            }
        }

        [Fact]
        public void Campo_obrigatorio_vazio_e_avisado_pela_tela_e_nada_e_salvo()
        {
            PrepareContexto();
            using (TelaPrincipal principal = new TelaPrincipal())
            {
                principal.Show();
                using (FormCadBemImobilizado tela = Abra<FormCadBemImobilizado>(principal, "Bens Imobilizados"))
                {
                    // A save with no product code is refused with a message. The code box stays
                    // empty and bSalvar stays visible, so the screen is still in edit.
                    Assert.Empty(Clique(tela, "bInserir"));
                    Texto(tela, "txtCodigoContaContabil", "10101");
                    Assert.Equal(new[] { "O código do produto deve ser informado!" }, Clique(tela, "bSalvar"));
                    Assert.Equal("", Texto(tela, "txtCodigo"));
                    Assert.True(Campo<Button>(tela, "bSalvar").Visible);
                }
                AbraModal<TelaBalanco>(principal, "Balanço", tela =>
                {
                    // The missing parts are reported one at a time, the responsible person first
                    // and then the counts. The code stays "0", so nothing was saved.
                    Texto(tela, "txtDescricaoBalanco", Nome("BALANCO"));
                    Assert.Equal(new[] { "Responsável pelo Balanço não informado!" }, Clique(tela, "btnSalvar"));
                    Texto(tela, "txtResponsavelBalanco", "1");
                    Assert.Equal(new[] { "Não existe nenhuma contagem lançada" }, Clique(tela, "btnSalvar"));
                    Assert.Equal("0", Texto(tela, "txtCodigoBalanco"));
                });
            }
        }
    }
}
