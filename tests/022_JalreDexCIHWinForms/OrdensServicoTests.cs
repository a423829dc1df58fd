/*
 * Runs the service-order screens against the seeded sale and seeded order 1. NovaOrdemServico
 * creates an order through the menu screen and returns its number, and other tests use it or the
 * seeded order. Orders are then checked through the service-order facade, the search dialogs, the
 * printed report and the technical-responsible checklist. Search dialogs are driven inside the
 * callback handed to Clique, which fills and clicks the modal form. Orders created are deleted in
 * finally blocks, and rows the facade does not remove are deleted with direct Npgsql commands on
 * the local PostgreSQL database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using System.Windows.Forms;
using JalreDex.CIH_WinForms;
using JalreDex.CIH_WinForms.Relatorios;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using Xunit;

namespace EnterpriseApplications.Tests.JalreDex
{
    /// <summary>
    /// The service order of the seeded sale (invoice NF 22001, two of product 7507, one of them
    /// already on order 1), entered from the optical shop's menu.
    /// </summary>
    public class OrdensServicoTests
    {
        /// <summary>
        /// Runs inside the sale search dialog: it searches the seeded invoice number and selects
        /// the result. The messages from these two clicks are not checked.
        /// </summary>
        private static void EscolhaVenda(Form pesquisa)
        {
            JalreDexTeste.Controle<TextBox>(pesquisa, "txtValor").Text = "22001";
            JalreDexTeste.Clique(pesquisa, "btnPesquisar");
            JalreDexTeste.Clique(pesquisa, "btnSelecionar");
        }

        /// <summary>
        /// Builds both control names from the entity name. For example, "Prescritor" gives
        /// txtCodigoPrescritor and btnPesquisaPrescritor.
        /// </summary>
        private static void Busque(Control tela, string nome, string codigo)
        {
            JalreDexTeste.Controle<TextBox>(tela, "txtCodigo" + nome).Text = codigo;
            Assert.Empty(JalreDexTeste.Clique(tela, "btnPesquisa" + nome));
        }

        /// <summary>
        /// Enters a new order of the seeded sale on the order screen opened from the menu, with one
        /// unit of its product, the seeded prescriber and laboratory and the patient of this code
        /// (the seeded one unless given); returns its number.
        /// </summary>
        internal static long NovaOrdemServico(PrincipalOticas principal, string descricao, string paciente = "1")
        {
            CadastroOrdemServicoPrescricao tela = JalreDexTeste.AbraPeloMenu<CadastroOrdemServicoPrescricao>(principal, "Ordem de Serviço");
            // EscolhaVenda runs on the dialog opened by the button, and the chosen sale's number
            // must then appear in txtNumero.
            Assert.Empty(JalreDexTeste.Clique(tela, "btnPesquisarVenda", null, EscolhaVenda));
            Assert.Equal("22001", JalreDexTeste.Controle<TextBox>(tela, "txtNumero").Text);

            // Saving before a product is put on the order is refused with a message.
            Assert.Contains("pelo menos 1(um) produto", Assert.Single(JalreDexTeste.Clique(tela, "btnSalvar")));

            // Puts the first product of the sale's list on the order, which is the single unit the
            // facade check later expects.
            JalreDexTeste.Controle<ListBox>(tela, "lstProdutosVenda").SelectedIndex = 0;
            Assert.Empty(JalreDexTeste.Clique(tela, "btnAdicionarProduto"));
            JalreDexTeste.Controle<TextBox>(tela, "txtDescricaoOS").Text = descricao;
            Busque(tela, "Prescritor", "1");
            Busque(tela, "Paciente", paciente);
            // Any other patient has no prescription yet: the new one is dated today.
            if (paciente != "1")
                JalreDexTeste.Controle<MaskedTextBox>(tela, "txtData").Text = DateTime.Today.ToShortDateString();
            Busque(tela, "Laboratorio", "1");
            Assert.Empty(JalreDexTeste.Clique(tela, "btnSalvar"));
            // After a save the screen shows the new order's number in txtCodigoOS; parsing fails
            // if that field is left empty.
            long numero = long.Parse(JalreDexTeste.Controle<TextBox>(tela, "txtCodigoOS").Text);
            tela.Close();
            return numero;
        }

        /// <summary>
        /// Gives "OS " plus 8 random hex digits. Cleanup code matches orders by this text as a
        /// prefix.
        /// </summary>
        private static string Descricao()
        {
            return "OS " + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }

        [Fact]
        public void Ordem_de_servico_da_venda_salva_e_lida_de_volta()
        {
            JalreDexTeste.PrepareContexto();
            IFachadaOrdemServicoPrescricao fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                string descricao = Descricao();
                long numero = NovaOrdemServico(principal, descricao);
                try
                {
                    IOrdemServico salva = fachada.ConsultarOrdemServico(numero);
                    Assert.Equal(descricao, salva.Descricao);
                    // Exactly one traceability line is expected, for the product added on the
                    // screen.
                    Assert.Equal("7507", salva.Rastreabilidades.Single().CodigoProduto);
                    Assert.Equal(1L, salva.Laboratorio.Codigo);
                    Assert.Equal("MARIA DA SILVA", salva.Prescricao.Paciente.Pessoa.Nome);
                }
                finally
                {
                    // Deletes the order even when an assertion failed; the order is loaded again
                    // so the delete gets a fresh instance.
                    fachada.ExcluirOrdemServico(fachada.ConsultarOrdemServico(numero));
                }
            }
        }

        /// <summary>
        /// Runs the command with this value on a connection of its own, over again while asked to.
        /// </summary>
        private static void Execute(string sql, string valor, Func<bool> denovo)
        {
            // Each call opens its own connection so it can run on another thread while the facade
            // works.
            using (var conexao = new Npgsql.NpgsqlConnection("Server=localhost;Database=enterprise;User Id=enterprise;Password=enterprise"))
            using (var comando = new Npgsql.NpgsqlCommand(sql, conexao))
            {
                conexao.Open();
                comando.Parameters.AddWithValue("valor", valor);
                // The do-while runs the command at least once and repeats it while denovo returns
                // true. A denovo of () => false runs it exactly once.
                do comando.ExecuteNonQuery(); while (denovo());
            }
        }

        /// <summary>
        /// Another user saves orders of their own all the while: each order saved here is read back
        /// under the number its save gave it.
        /// </summary>
        [Fact]
        public void Ordem_salva_enquanto_outro_usuario_salva_fica_com_o_proprio_numero()
        {
            JalreDexTeste.PrepareContexto();
            IFachadaOrdemServicoPrescricao fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();
            string descricao = Descricao();
            bool salvando = true;
            // The other thread keeps inserting copies of order 1's row under this run's
            // description plus " OUTRO" until salvando turns false.
            var outroUsuario = new System.Threading.Thread(() => Execute("INSERT INTO ordemservico (descricao, data, codigoreceita, codigolaboratorio, empresa, sequencia, status, " +
                "receitautilizacopia) SELECT @valor, data, codigoreceita, codigolaboratorio, empresa, sequencia, status, receitautilizacopia FROM ordemservico WHERE numero = 1",
                descricao + " OUTRO", () => salvando));
            outroUsuario.Start();
            try
            {
                // Twenty saves raise the chance that a save overlaps an insert from the other
                // thread.
                for (int i = 0; i < 20; i++)
                {
                    // The seeded order again, on its prescription, without its products and history.
                    IOrdemServico ordem = fachada.ConsultarOrdemServico(1);
                    ordem.Descricao = descricao;
                    ordem.UtilizaCopiaPrescricao = true;
                    ordem.Rastreabilidades = null;
                    ordem.Historico = null;
                    // The number the save returned must load an order with this run's description
                    // and not a copy made by the other thread.
                    Assert.Equal(descricao, fachada.ConsultarOrdemServico(fachada.SalvarOrdemServico(ordem).Codigo).Descricao);
                }
            }
            finally
            {
                // Stops the inserting loop and waits for the thread, so the delete runs after its
                // last insert. The LIKE prefix removes both this test's orders and the thread's "
                // OUTRO" copies.
                salvando = false;
                outroUsuario.Join();
                Execute("DELETE FROM ordemservico WHERE descricao LIKE @valor", descricao + "%", () => false);
            }
        }

        private static string[] Celulas(DataGridView grade, int coluna)
        {
            // Reads one column's value from every row as text; Convert.ToString turns a null cell
            // into an empty string.
            return grade.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[coluna].Value)).ToArray();
        }

        /// <summary>
        /// Opens the order screen from the menu and picks the seeded order 1 through its search;
        /// hands back the descriptions the search listed.
        /// </summary>
        private static CadastroOrdemServicoPrescricao AbraOrdemSemeada(PrincipalOticas principal, out string[] encontradas)
        {
            CadastroOrdemServicoPrescricao tela = JalreDexTeste.AbraPeloMenu<CadastroOrdemServicoPrescricao>(principal, "Ordem de Serviço");
            // A local is used because an out parameter cannot be captured by the lambda; it is
            // copied out once the dialog closes.
            string[] listadas = null;
            Assert.Empty(JalreDexTeste.Clique(tela, "btnPesquisarOS", null, pesquisa =>
            {
                JalreDexTeste.Controle<TextBox>(pesquisa, "txtValor").Text = "1";
                JalreDexTeste.Clique(pesquisa, "btnPesquisar");
                // The listed descriptions are read from column 1 before the selection closes the
                // search.
                listadas = Celulas(JalreDexTeste.Controle<DataGridView>(pesquisa, "grdResultado"), 1);
                JalreDexTeste.Clique(pesquisa, "btnSelecionar");
            }));
            encontradas = listadas;
            return tela;
        }

        [Fact]
        public void Pesquisa_de_ordens_de_servico_e_grade_da_venda_mostram_suas_linhas()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                string[] encontradas;
                CadastroOrdemServicoPrescricao tela = AbraOrdemSemeada(principal, out encontradas);
                // Searching for order 1 must list exactly one row with that description.
                Assert.Equal(new[] { "ÓCULOS DE LONGE" }, encontradas);
                Assert.Equal("22001", JalreDexTeste.Controle<TextBox>(tela, "txtNumero").Text);
                Assert.Contains("ÓCULOS DE LONGE", Celulas(JalreDexTeste.Controle<DataGridView>(tela, "grdOrdensServico"), 1));
                tela.Close();
            }
        }

        [Fact]
        public void Pesquisa_de_venda_pelo_nome_do_cliente_lista_a_venda_do_periodo()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                CadastroOrdemServicoPrescricao tela = JalreDexTeste.AbraPeloMenu<CadastroOrdemServicoPrescricao>(principal, "Ordem de Serviço");
                string[] listadas = null;
                Assert.Empty(JalreDexTeste.Clique(tela, "btnPesquisarVenda", null, pesquisa =>
                {
                    // Switches the filter to client name, and the start date is moved back so the
                    // seeded sale falls inside the searched period.
                    JalreDexTeste.Controle<ComboBox>(pesquisa, "cbxFiltro").SelectedItem = EFiltrosPesquisa.NomeCliente;
                    JalreDexTeste.Controle<TextBox>(pesquisa, "txtValor").Text = "CLIENTE FORCA";
                    JalreDexTeste.Controle<DateTimePicker>(pesquisa, "dtpInicial").Value = new DateTime(2024, 3, 1);
                    Assert.Empty(JalreDexTeste.Clique(pesquisa, "btnPesquisar"));
                    listadas = Celulas(JalreDexTeste.Controle<DataGridView>(pesquisa, "grdVendas"), 0);
                    pesquisa.Close();
                }));
                // Column 0 of the result grid must hold exactly one value, the seeded sale's
                // number.
                Assert.Equal(new[] { "220001" }, listadas);
                tela.Close();
            }
        }

        [Fact]
        public void Impressao_da_ordem_semeada_traz_sua_prescricao_de_longe()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                string[] encontradas;
                CadastroOrdemServicoPrescricao tela = AbraOrdemSemeada(principal, out encontradas);
                // Closes any report viewers left open, so Single below finds only the one this
                // click opens.
                foreach (VisualizadorRelatorio antigo in Application.OpenForms.OfType<VisualizadorRelatorio>().ToList())
                    antigo.Close();
                Assert.Empty(JalreDexTeste.Clique(tela, "btnImprimir"));
                VisualizadorRelatorio impressao = Application.OpenForms.OfType<VisualizadorRelatorio>().Single();
                // The report content is split into lines so the check below matches one whole
                // line, spaces included.
                string[] linhas = impressao.Conteudo.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                impressao.Close();
                tela.Close();
                Assert.Contains("  Longe OD ESF -1.25 CIL -0.50 EIXO 90 DNP 31 ADIÇÃO   OE ESF -1.00 CIL -0.25 EIXO 80 DNP 31 ADIÇÃO ", linhas);
            }
        }

        [Fact]
        public void Copia_da_ordem_semeada_guarda_a_data_de_aceite_do_responsavel_tecnico()
        {
            JalreDexTeste.PrepareContexto();
            // Works on a loaded object only and saves nothing, checking that Clone keeps the
            // acceptance date set on the original.
            IOrdemServico ordem = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico().ConsultarOrdemServico(1);
            ordem.DataAceiteRespTecnico = DateTime.Today;
            Assert.Equal(DateTime.Today, ((IOrdemServico)ordem.Clone()).DataAceiteRespTecnico);
        }

        /// <summary>
        /// Selects the situation filter by its radio button name, searches the order number and
        /// returns the order grid.
        /// </summary>
        private static DataGridView Pesquise(Form tela, string situacao, long numero)
        {
            JalreDexTeste.Controle<RadioButton>(tela, situacao).Checked = true;
            JalreDexTeste.Controle<TextBox>(tela, "txtValor").Text = numero.ToString();
            Assert.Empty(JalreDexTeste.Clique(tela, "btnPesquisar"));
            return JalreDexTeste.Controle<DataGridView>(tela, "grdOrdensServico");
        }

        [Fact]
        public void Responsavel_tecnico_aprova_a_ordem_no_check_list()
        {
            JalreDexTeste.PrepareContexto();
            IFachadaOrdemServicoPrescricao fachada = CriadorFachadaRastreabilidade.CrieFachadaOrdemServico();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                long numero = NovaOrdemServico(principal, Descricao());
                try
                {
                    CheckListAceiteOrdemServico tela = JalreDexTeste.AbraPeloMenu<CheckListAceiteOrdemServico>(principal, "CheckList Ordem de Serviço");
                    DataGridView grade = Pesquise(tela, "rdbNaoAvaliada", numero);
                    // The new order must appear as the only not-evaluated row, with its number in
                    // cell 1.
                    Assert.Equal(numero.ToString(), Assert.Single(grade.Rows.Cast<DataGridViewRow>()).Cells[1].Value.ToString());
                    // Ticking cell 0 selects that row for approval.
                    grade.Rows[0].Cells[0].Value = true;
                    JalreDexTeste.Controle<TextBox>(tela, "txtObservacoes").Text = "LENTES CONFERIDAS";
                    Assert.Empty(JalreDexTeste.Clique(tela, "btnAprovar"));

                    // Once approved, the order leaves the not-evaluated filter and appears under
                    // the approved one.
                    Assert.Empty(Pesquise(tela, "rdbNaoAvaliada", numero).Rows);
                    Assert.Single(Pesquise(tela, "rdbAprovada", numero).Rows);
                }
                finally
                {
                    fachada.ExcluirOrdemServico(fachada.ConsultarOrdemServico(numero));
                    // Removing an order keeps its approval; .ci/db sets the order numbers back to
                    // the highest one left, so a later order would find this approval.
                    using (var conexao = new Npgsql.NpgsqlConnection("Server=localhost;Database=enterprise;User Id=enterprise;Password=enterprise"))
                    using (var comando = new Npgsql.NpgsqlCommand("DELETE FROM ordemservicoaceiteresponsaveltecnico WHERE numeroordemservico = @numero", conexao))
                    {
                        conexao.Open();
                        // The number is passed as a command parameter rather than written into the
                        // SQL text.
                        comando.Parameters.AddWithValue("numero", numero);
                        comando.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
