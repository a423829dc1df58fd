/*
 * Drives the billing register screens of the menu through their buttons and text boxes, then reads
 * each saved record back through a query controller and compares fields. Each test starts the main
 * screen with MivoZaTeste.Inicie and opens a register through the menu. Helpers fill boxes by
 * name, save a payee, and pick a record in the search dialog. Two tests also touch the PostgreSQL
 * database directly, one to link a payee to a slip setting and one to count a log row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EnterpriseApplications.Tests.JalreDex;
using MivoZa.CIH_WinForms;
using MivoZa.CIH_WinForms.Cadastros;
using SabreCIH.WinForms.Consultas;
using MivoZa.Controle.Consultas;
using MivoZa.DominioProblema.Entidades;
using Xunit;

namespace EnterpriseApplications.Tests.MivoZa
{
    /// <summary>
    /// The billing registers of the menu, each saving a record through 016, 017 and 018 and
    /// reading it back.
    /// </summary>
    public class CadastrosTests
    {
        /// <summary>
        /// Shared by every test; lookups run with a field filter, and Single expects exactly one
        /// match, so each test keys its records by a name or description from Unico.
        /// </summary>
        private static readonly ControladorConsultaCadastrosCobranca Consulta = new ControladorConsultaCadastrosCobranca();

        /// <summary>
        /// Takes alternating control names and texts; an odd count makes the last nomesEValores[i +
        /// 1] go out of range (length 3: i = 2 reads index 3).
        /// </summary>
        private static void Preencha(Control tela, params string[] nomesEValores)
        {
            for (int i = 0; i < nomesEValores.Length; i += 2)
                MivoZaTeste.Controle<TextBox>(tela, nomesEValores[i]).Text = nomesEValores[i + 1];
        }

        /// <summary>A new payee on account 1, on AV GOIAS in city 1 plus the given fields, saved; returns its name.</summary>
        private static string SalveBeneficiario(FormCadBeneficiario tela, params string[] outrosCampos)
        {
            // Inserting first puts the screen in a new-record state before the boxes are filled.
            JalreDexTeste.Clique(tela, "bInserir");
            string nome = MivoZaTeste.Unico("BENEFICIARIO");
            // Account 1 and city 1 must already exist in the database, since the save is expected
            // to succeed with them.
            Preencha(tela, "txtCodigoContaCorrente", "1", "txtCodigoBeneficiario", "7654321", "txtDvBeneficiario", "2", "txtNome", nome,
                "txtCpfCnpj", "11222333000181", "txtLogradouro", "AV GOIAS", "txtCodigoCidade", "1");
            // Extra pairs are filled after the fixed ones, so a caller can also override any of
            // those fixed fields.
            Preencha(tela, outrosCampos);
            // Clique returns the messages shown during the click, and the save must produce
            // exactly this single message.
            Assert.Equal(new[] { "Registro salvo com sucesso!" }, JalreDexTeste.Clique(tela, "bSalvar"));
            return nome;
        }

        /// <summary>In the search dialog: the first record whose field equals the text, chosen.</summary>
        private static void Escolha(Form consulta, string campo, string texto)
        {
            // Choosing the field in the combo decides which column txtCondicao is matched against.
            MivoZaTeste.Controle<ComboBox>(consulta, "cboCampo").SelectedItem = campo;
            Preencha(consulta, "txtCondicao", texto);
            // The empty handler absorbs any dialog the query opens, so the search runs without
            // user input.
            JalreDexTeste.Clique(consulta, "bConsultar", noDialogo: f => { });
            DataGridView grade = MivoZaTeste.Controle<DataGridView>(consulta, "gridCadastros");
            // The first row is made current, so when several rows match, the first one is the one
            // chosen.
            grade.CurrentCell = grade.Rows[0].Cells[0];
            // Selecionar is non-public and is reached by reflection; it hands the current row back
            // to the register screen that opened the dialog.
            typeof(FormConsultaCadastros).GetMethod("Selecionar", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(consulta, null);
        }

        [Fact]
        public void Banco_salvo_e_lido_de_volta_e_nome_vazio_recusado()
        {
            using (TelaPrincipal principal = MivoZaTeste.Inicie())
            {
                FormCadBanco tela = MivoZaTeste.AbraPeloMenu<FormCadBanco>(principal, "Bancos");
                JalreDexTeste.Clique(tela, "bInserir");
                // Only the number is filled in and the name is left empty, which leads to the
                // refusal message asserted next.
                Preencha(tela, "txtCodigoBanco", "341");
                Assert.Equal(new[] { "Informe o número e o nome do banco!" }, JalreDexTeste.Clique(tela, "bSalvar"));

                string nome = MivoZaTeste.Unico("BANCO");
                Preencha(tela, "txtNome", nome);
                Assert.Equal(new[] { "Registro salvo com sucesso!" }, JalreDexTeste.Clique(tela, "bSalvar"));
                // The record is read back by its unique name, and the number typed earlier must
                // come back as 341.
                Banco salvo = Consulta.ConsultarBancos(MivoZaTeste.PorCampo("nome", nome)).Registros.Single();
                Assert.Equal(341, salvo.CodigoBanco);
                tela.Close();
            }
        }

        [Fact]
        public void Conta_corrente_salva_com_o_banco_e_lida_de_volta()
        {
            using (TelaPrincipal principal = MivoZaTeste.Inicie())
            {
                FormCadContaCorrente tela = MivoZaTeste.AbraPeloMenu<FormCadContaCorrente>(principal, "Contas Corrente");
                JalreDexTeste.Clique(tela, "bInserir");
                string descricao = MivoZaTeste.Unico("CONTA");
                Preencha(tela, "txtCodigoBanco", "1", "txtDescricao", descricao, "txtNumeroAgencia", "4321", "txtDvAgencia", "0",
                    "txtNomeAgencia", "AGENCIA", "txtNumeroConta", "98765", "txtDvConta", "1");
                Assert.Equal(new[] { "Registro salvo com sucesso!" }, JalreDexTeste.Clique(tela, "bSalvar"));
                ContaCorrente salva = Consulta.ConsultarContasCorrente(MivoZaTeste.PorCampo("descricao", descricao)).Registros.Single();
                Assert.Equal("98765", salva.NumeroContaCorrente);
                // The box was filled with "1" but the stored bank reads back as 237, so the box
                // takes the bank's record key rather than its number.
                Assert.Equal(237, salva.Banco.CodigoBanco);
                tela.Close();
            }
        }

        [Fact]
        public void Beneficiario_salvo_com_conta_e_endereco_lido_de_volta_e_endereco_alterado()
        {
            using (TelaPrincipal principal = MivoZaTeste.Inicie())
            {
                FormCadBeneficiario tela = MivoZaTeste.AbraPeloMenu<FormCadBeneficiario>(principal, "Beneficiários");
                string nome = SalveBeneficiario(tela, "txtCep", "74000100", "txtNumero", "10", "txtBairro", "CENTRO");
                Beneficiario salvo = Consulta.ConsultarBeneficiarios(MivoZaTeste.PorCampo("nome", nome)).Registros.Single();
                Assert.Equal("7654321", salvo.CodigoBeneficiario);
                Assert.Equal("AV GOIAS", salvo.Endereco.Logradouro);
                // The account key "1" typed in txtCodigoContaCorrente comes back as the linked
                // account's Codigo.
                Assert.Equal(1, salvo.ContaCorrente.Codigo);

                // Found by its name, altered and saved: the new street is what is stored.
                JalreDexTeste.Clique(tela, "bPesquisar", noDialogo: consulta => Escolha(consulta, "Nome", nome));
                // The record chosen through the search is now loaded, so Alterar edits it instead
                // of creating a new one.
                JalreDexTeste.Clique(tela, "bAlterar");
                Preencha(tela, "txtLogradouro", "RUA 7");
                Assert.Equal(new[] { "Registro salvo com sucesso!" }, JalreDexTeste.Clique(tela, "bSalvar"));
                Assert.Equal("RUA 7", Consulta.ConsultarBeneficiarios(MivoZaTeste.PorCampo("nome", nome)).Registros.Single().Endereco.Logradouro);
                tela.Close();
            }
        }
    

        /// <summary>
        /// A payee that a slip setting uses is not deleted and keeps its address; without the
        /// setting it is deleted.
        /// </summary>
        [Fact]
        public void Beneficiario_usado_por_configuracao_nao_se_exclui_e_guarda_o_endereco()
        {
            using (TelaPrincipal principal = MivoZaTeste.Inicie())
            {
                FormCadBeneficiario tela = MivoZaTeste.AbraPeloMenu<FormCadBeneficiario>(principal, "Beneficiários");
                string nome = SalveBeneficiario(tela);
                long codigo = Consulta.ConsultarBeneficiarios(MivoZaTeste.PorCampo("nome", nome)).Registros.Single().Codigo;
                // A slip setting row pointing at the new payee is written straight to the table,
                // which creates the dependency that blocks deletion.
                using (var conexao = new Npgsql.NpgsqlConnection("Server=localhost;Database=enterprise;User Id=enterprise;Password=enterprise"))
                using (var comando = new Npgsql.NpgsqlCommand("INSERT INTO tb_configuracao_boleto (fk_beneficiario_boleto) VALUES (@codigo)", conexao))
                {
                    conexao.Open();
                    comando.Parameters.AddWithValue("codigo", codigo);
                    comando.ExecuteNonQuery();
                    try
                    {
                        JalreDexTeste.Clique(tela, "bPesquisar", noDialogo: consulta => Escolha(consulta, "Nome", nome));
                        // The click answers "Yes" to the confirmation, and only the last message
                        // shown is checked, by its prefix.
                        Assert.StartsWith("Registro não excluido!", JalreDexTeste.Clique(tela, "bExcluir", "Yes").Last());
                        // The null-conditional makes a lost address fail on the value instead of
                        // throwing, so the assertion shows the address survived the refused
                        // delete.
                        Assert.Equal("AV GOIAS", Consulta.ConsultarBeneficiarios(MivoZaTeste.PorCampo("nome", nome)).Registros.Single().Endereco?.Logradouro);
                    }
                    finally
                    {
                        // Removing the setting row in finally lets the delete below succeed and
                        // leaves no setting pointing at this payee, even when an assertion above
                        // fails.
                        comando.CommandText = "DELETE FROM tb_configuracao_boleto WHERE fk_beneficiario_boleto = @codigo";
                        comando.ExecuteNonQuery();
                    }
                }
                // The screen still holds the payee picked in the search, so this second delete,
                // now without the setting, must succeed.
                Assert.Equal("Registro excluido com sucesso!", JalreDexTeste.Clique(tela, "bExcluir", "Yes").Last());
                Assert.Empty(Consulta.ConsultarBeneficiarios(MivoZaTeste.PorCampo("nome", nome)).Registros);
                tela.Close();
            }
        }

        [Fact]
        public void Configuracao_de_boleto_salva_com_o_beneficiario_e_lida_de_volta()
        {
            using (TelaPrincipal principal = MivoZaTeste.Inicie())
            {
                FormConfiguracaoBoleto tela = MivoZaTeste.AbraPeloMenu<FormConfiguracaoBoleto>(principal, "Configurações de Boleto");
                JalreDexTeste.Clique(tela, "bInserir");
                string descricao = MivoZaTeste.Unico("CONFIGURACAO");
                Preencha(tela, "txtDescricao", descricao, "txtCodigoBeneficiario", "1", "txtProximoNossoNumero", "10", "txtInicioNossoNumero", "1",
                    "txtFimNossoNumero", "999", "txtSequenciaArquivoRemessa", "0", "txtDiretorioArquivoRemessa", "/tmp", "txtDiretorioArquivoRetorno", "/tmp");
                // BuscarBeneficiario is non-public and is run by reflection so that payee 1 is
                // loaded before the first save.
                typeof(FormConfiguracaoBoleto).GetMethod("BuscarBeneficiario", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tela, null);
                // The boleto directory is the one path box left empty, and it is the reason for
                // this refusal.
                Assert.Equal(new[] { "Diretório do arquivo de boleto deve ser informado!" }, JalreDexTeste.Clique(tela, "bSalvar"));

                // Code 999999 is expected to match no payee, so the directory check passes and the
                // payee check now refuses.
                Preencha(tela, "txtDiretorioArquivoBoleto", "/tmp", "txtCodigoBeneficiario", "999999");
                Assert.Equal(new[] { "Beneficiário não encontrado!" }, JalreDexTeste.Clique(tela, "bSalvar"));

                Preencha(tela, "txtCodigoBeneficiario", "1");
                Assert.Equal(new[] { "Registro salvo com sucesso!" }, JalreDexTeste.Clique(tela, "bSalvar"));
                ConfiguracaoBoleto salva = Consulta.ConsultarConfiguracoesBoleto(MivoZaTeste.PorCampo("descricao", descricao)).Registros.Single();
                Assert.Equal(10, salva.ProximoNossoNumero);
                // Payee 1 in the test database is expected to be named EMPRESA TESTE.
                Assert.Equal("EMPRESA TESTE", salva.Beneficiario.Nome);
                tela.Close();
            }
        }

        [Fact]
        public void Notificacao_de_cobranca_pelo_apresentador_recusa_descricao_vazia_e_salva_duas_notificacoes()
        {
            string descricao = MivoZaTeste.Unico("NOTIFICACAO");
            // These locals are filled inside the modal dialog callback and asserted only after the
            // main screen is disposed.
            IList<string> recusa = null, salva = null;
            List<string> titulos = null;
            string codigo = null, email = null;
            using (TelaPrincipal principal = MivoZaTeste.Inicie())
            {
                // The host's call opens the screen modally; the clicks on it leave it open, and
                // it ends as its Sair ends it (by Dispose, whatever the screen's state).
                JalreDexTeste.Dialogos(new ApresentadorTela().MostrarCadNotificacaoCobranca, noDialogo: tela =>
                {
                    // Every click passes an empty handler, so any message box it raises is closed
                    // without an answer.
                    JalreDexTeste.Clique(tela, "bInserir", noDialogo: f => { });
                    recusa = JalreDexTeste.Clique(tela, "bSalvar", noDialogo: f => { });
                    Preencha(tela, "txtDescricao", descricao, "txtCodigoConfiguracaoBoleto", "1");
                    // Enter in the setting's code box reads the setting and its e-mail setting.
                    JalreDexTeste.Dialogos(() => typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(MivoZaTeste.Controle<TextBox>(tela, "txtCodigoConfiguracaoBoleto"), new object[] { new KeyEventArgs(Keys.Return) }), noDialogo: f => { });
                    // The two items are added in this order, and the grid read back must list
                    // their titles in the same order.
                    foreach (string titulo in new[] { "LEMBRETE", "COBRANCA" })
                        JalreDexTeste.Clique(tela, "bAdicionar", noDialogo: item =>
                        {
                            // Other dialogs raised by Adicionar are ignored; only the item form is
                            // filled and saved.
                            if (!(item is FormItemNotificacaoCobranca))
                                return;
                            Preencha(item, "txtTituloEmail", titulo);
                            MivoZaTeste.Controle<MSDN.Html.Editor.HtmlEditorControl>(item, "htmlEditorControl").InnerHtml = "<p>VENCE</p>";
                            JalreDexTeste.Clique(item, "bSalvar", noDialogo: f => { });
                        });
                    salva = JalreDexTeste.Clique(tela, "bSalvar", noDialogo: f => { });
                    // Read back through the screen's search: the notice found by its description.
                    JalreDexTeste.Clique(tela, "bPesquisar", noDialogo: consulta =>
                    {
                        // Only the search dialog gets a choice; any other dialog opened by
                        // Pesquisar is left alone.
                        if (consulta is FormConsultaCadastros)
                            Escolha(consulta, "Descrição", descricao);
                    });
                    // These boxes show the record that the search loaded, not what was typed
                    // before the save.
                    codigo = MivoZaTeste.Controle<TextBox>(tela, "txtCodigo").Text;
                    email = MivoZaTeste.Controle<TextBox>(tela, "txtCodigoConfiguracaoEmail").Text;
                    // Column 2 of the grid holds each notification's e-mail title.
                    titulos = MivoZaTeste.Controle<DataGridView>(tela, "gridNotificacoes").Rows.Cast<DataGridViewRow>().Select(l => (string)l.Cells[2].Value).ToList();
                    // Dispose ends the modal screen whatever its state, which lets the host's call
                    // return.
                    tela.Dispose();
                });
            }
            Assert.Equal(new[] { "Descrição da notificação deve ser informada!" }, recusa);
            Assert.Equal(new[] { "Registro salvo com sucesso!" }, salva);
            NotificacaoCobranca lida = Consulta.ConsultarNotificacaoCobranca(MivoZaTeste.PorCampo("descricao", descricao)).Registros.Single();
            // The code shown on the screen after the search must be the stored record's key.
            Assert.Equal(lida.Codigo.ToString(), codigo);
            // Setting 1 is expected to bring e-mail setting 1 with it when Enter is pressed in its
            // box.
            Assert.Equal("1", email);
            Assert.Equal(new[] { "LEMBRETE", "COBRANCA" }, titulos);
            // The inclusion is logged under the new notice's key.
            using (var conexao = new Npgsql.NpgsqlConnection("Host=localhost;Username=enterprise;Password=enterprise;Database=enterprise"))
            {
                conexao.Open();
                var comando = new Npgsql.NpgsqlCommand("SELECT count(*) FROM log_senhas WHERE historico = @h", conexao);
                // The text is compared exactly, so it has to match the logged format exactly,
                // including the two spaces after the dash.
                comando.Parameters.AddWithValue("h", "Inclusão da Notificação de Cobrança: " + lida.Codigo + " -  " + descricao);
                // Exactly one log row must match, so a repeated or missing log entry for this
                // inclusion fails the test.
                Assert.Equal(1L, (long)comando.ExecuteScalar());
            }
        }
    }
}
