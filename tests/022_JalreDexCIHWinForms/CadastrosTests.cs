/*
 * Drives the optical shop's registration screens the way a user would. Each UI test prepares the
 * shared context, opens the main window and reaches a screen through its menu. It fills controls
 * found by name, clicks buttons, and checks the record by finding its code through a facade and
 * searching that code on the same screen. The tests read the result of Clique as the messages
 * raised by the click, so Assert.Empty means the click showed none. Names carry a random suffix so
 * that name queries give exactly one match. Seeded data that a test changes, such as periods and
 * the report location, is put back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Uteis.Enumeradores;
using System.Windows.Forms;
using DradaRix.CIH_WinForms;
using JalteTia.Apresentacao.Win.Controles;
using JalreDex.CIH_WinForms;
using JalreDex.CIH_WinForms.Paineis;
using Xunit;

namespace EnterpriseApplications.Tests.JalreDex
{
    /// <summary>
    /// The registration screens of the optical shop's menu, each saving a record and reading it
    /// back through its controller, facade and mapper.
    /// </summary>
    public class CadastrosTests
    {
        /// <summary>
        /// Appends a space and the first 8 hex digits of a new GUID, upper-cased, giving for
        /// example "PACIENTE 3F2A9C01". The suffix makes a later name query match only the record
        /// this run saved, which is what the Single calls below depend on.
        /// </summary>
        internal static string Nome(string prefixo)
        {
            return prefixo + " " + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }

        /// <summary>
        /// Fills the person fields shared by the patient, prescriber and technical-responsible
        /// screens. Every record these tests save gets the same CPF, so only the name tells them
        /// apart.
        /// </summary>
        internal static void PreenchaPessoa(Control tela, string nome)
        {
            JalreDexTeste.Controle<TextBox>(tela, "txtNome").Text = nome;
            JalreDexTeste.Controle<MaskedTextBox>(tela, "txtCPF").Text = "52998224725";
        }

        /// <summary>
        /// Uses only the person facade, with no screen. It saves a new natural person, deletes it
        /// and expects a lookup by its code to come back null.
        /// </summary>
        [Fact]
        public void Pessoa_salva_e_excluida_nao_e_mais_encontrada()
        {
            JalreDexTeste.PrepareContexto();
            var fachada = DradaRix.PrototipoCriador.Criadores.Fachada.CriadorFachadaPessoa.CrieFachadaPessoa();
            var pessoa = DradaRix.PrototipoCriador.Criadores.DominioProblema.CriadorConceitosPessoa.CriePessoaFisica();
            pessoa.Nome = Nome("EXCLUIDA");
            pessoa.CPF = 52998224725;
            pessoa.Sexo = ESexo.Masculino;
            pessoa.TipoPessoa = ETipoPessoa.Fisica;
            // The code is taken from the object the save returns, because the local pessoa is only
            // the unsaved input.
            long codigo = fachada.SalvarPessoa(pessoa).Codigo;

            // The record passed to the delete is loaded again by code rather than taken from the
            // local object.
            fachada.ExcluirPessoa(fachada.ObtenhaPessoa(codigo));
            Assert.Null(fachada.ObtenhaPessoa(codigo));
        }

        [Fact]
        public void Paciente_salvo_e_lido_de_volta_pelo_codigo()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                // The menu caption is the key AbraPeloMenu uses to reach the screen, and the
                // result is cast to the expected form type.
                CadastroPaciente tela = JalreDexTeste.AbraPeloMenu<CadastroPaciente>(principal, "Paciente");
                string nome = Nome("PACIENTE");
                PreenchaPessoa(tela, nome);
                Assert.Empty(JalreDexTeste.Clique(tela, "Salvar"));
                // A successful save clears the form, so the new code cannot be read from the
                // screen.
                Assert.Equal(string.Empty, JalreDexTeste.Controle<TextBox>(tela, "txtNome").Text);
                // With the code field left empty after the save, a search opens the search form.
                Assert.Empty(JalreDexTeste.Clique(tela, "Pesquisar", noDialogo: d => d.Close()));

                // Finds the new patient's code by its unique name through the facade. Single fails
                // if the save stored nothing or the name matched more than one record.
                IPaciente salvo = CriadorFachadaPaciente.CrieFachadaPaciente().ObtenhaPacientes(nome, EFiltrosPesquisa.Nome).Single();
                JalreDexTeste.Controle<TextBox>(tela, "txtCodigoPaciente").Text = salvo.Codigo.ToString();
                // With a code typed in, Pesquisar loads that patient directly, so no dialog
                // handler is passed this time.
                Assert.Empty(JalreDexTeste.Clique(tela, "Pesquisar"));
                Assert.Equal(nome, JalreDexTeste.Controle<TextBox>(tela, "txtNome").Text);
                Assert.Equal("52998224725", JalreDexTeste.Controle<MaskedTextBox>(tela, "txtCPF").Text);
                tela.Close();
            }
        }

        /// <summary>A patient with DIABETES loaded, then one without: the second shows it unticked.</summary>
        [Fact]
        public void Paciente_carregado_mostra_so_os_proprios_atributos()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                CadastroPaciente tela = JalreDexTeste.AbraPeloMenu<CadastroPaciente>(principal, "Paciente");
                // Finds the attribute checkbox by its caption among all SbCheckBox controls on the
                // screen. Single fails if the caption is absent or repeated.
                SbCheckBox diabetes = JalreDexTeste.Todos<SbCheckBox>(tela).Single(c => c.Text == "DIABETES");
                var codigos = new List<string>();
                // Saves two patients from the same open form, the first with the box ticked and
                // the second without, and records each code in that order.
                foreach (bool marcado in new[] { true, false })
                {
                    string nome = Nome("PACIENTE");
                    PreenchaPessoa(tela, nome);
                    diabetes.Checked = marcado;
                    Assert.Empty(JalreDexTeste.Clique(tela, "Salvar"));
                    codigos.Add(CriadorFachadaPaciente.CrieFachadaPaciente().ObtenhaPacientes(nome, EFiltrosPesquisa.Nome).Single().Codigo.ToString());
                }
                // Loads the two patients again in the order they were saved, on the same form.
                foreach (string codigo in codigos)
                {
                    JalreDexTeste.Controle<TextBox>(tela, "txtCodigoPaciente").Text = codigo;
                    Assert.Empty(JalreDexTeste.Clique(tela, "Pesquisar"));
                    // Only the first code should show the box ticked. Loading the second patient
                    // right after the first checks that the tick left by the first is cleared.
                    Assert.Equal(codigo == codigos[0], diabetes.Checked);
                }
                tela.Close();
            }
        }

        /// <summary>
        /// Selects the list item whose text equals the given string. Single throws when the item is
        /// missing or appears more than once.
        /// </summary>
        private static void Selecione(Control tela, string lista, string item)
        {
            ListBox caixa = JalreDexTeste.Controle<ListBox>(tela, lista);
            caixa.SelectedItem = caixa.Items.Cast<object>().Single(i => i.ToString() == item);
        }

        /// <summary>The second attribute is saved after picking the first one, then the second group.</summary>
        [Fact]
        public void Categoria_e_atributo_salvos_aparecem_ao_abrir_a_tela_de_novo()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                CadastroAtributosDetalhes tela = JalreDexTeste.AbraPeloMenu<CadastroAtributosDetalhes>(principal, "Atributos");
                // Two independent random names for the categories and two for the attributes;
                // round i uses index i of each.
                string[] categorias = { Nome("CATEGORIA"), Nome("CATEGORIA") }, atributos = { Nome("ATRIBUTO"), Nome("ATRIBUTO") };
                for (int i = 0; i < 2; i++)
                {
                    // Each round begins by clearing the group fields and then saves a new category
                    // under its own description.
                    Assert.Empty(JalreDexTeste.Clique(tela, "btnLimparGrupo"));
                    JalreDexTeste.Controle<TextBox>(tela, "txtDescricaoCategoria").Text = categorias[i];
                    Assert.Empty(JalreDexTeste.Clique(tela, "btnSalvarGrupo"));
                    // In the second round other selections are made first, and the second category
                    // is selected last. The attribute typed next therefore follows those selection
                    // changes, and the final check shows which group it was saved under.
                    if (i == 1)
                    {
                        Selecione(tela, "lstGrupos", categorias[0]);
                        Selecione(tela, "lstAtributos", atributos[0]);
                        Selecione(tela, "lstGrupos", categorias[1]);
                    }
                    JalreDexTeste.Controle<TextBox>(tela, "txtDescricaoAtributo").Text = atributos[i];
                    // Index 1 is simply some data type to satisfy the attribute save; only
                    // descriptions are checked later.
                    JalreDexTeste.Controle<ComboBox>(tela, "cbcTipoDados").SelectedIndex = 1;
                    Assert.Empty(JalreDexTeste.Clique(tela, "btnSalvarAtributo"));
                }
                tela.Close();

                // Reopening from the menu gives a new screen filled from storage, so the checks
                // below see what was saved and not the state of the first form.
                tela = JalreDexTeste.AbraPeloMenu<CadastroAtributosDetalhes>(principal, "Atributos");
                for (int i = 0; i < 2; i++)
                {
                    Selecione(tela, "lstGrupos", categorias[i]);
                    Assert.Equal(categorias[i], JalreDexTeste.Controle<TextBox>(tela, "txtDescricaoCategoria").Text);
                    // Each category must list exactly one attribute, its own, in the attribute
                    // list.
                    Assert.Equal(new[] { atributos[i] }, JalreDexTeste.Controle<ListBox>(tela, "lstAtributos").Items.Cast<object>().Select(a => a.ToString()));
                }
            }
        }

        [Fact]
        public void Prescritor_salvo_e_lido_de_volta_pelo_codigo()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                CadastroPrescritor tela = JalreDexTeste.AbraPeloMenu<CadastroPrescritor>(principal, "Prescritor");
                string nome = Nome("PRESCRITOR");
                PreenchaPessoa(tela, nome);
                JalreDexTeste.Controle<TextBox>(tela, "txtOrgao").Text = "CRM 1234";
                JalreDexTeste.Controle<TextBox>(tela, "txtEspecialidade").Text = "OFTALMOLOGIA";
                JalreDexTeste.Controle<TextBox>(tela, "txtEstabelecimento").Text = "CLÍNICA CENTRAL";
                Assert.Empty(JalreDexTeste.Clique(tela, "Salvar"));

                // The saved prescriber is found through the facade by its unique name, and its
                // code is then typed into the screen's search field.
                IPrescritor salvo = CriadorFachadaPrescritor.CrieFachadaPrescritor().ObtenhaPrescritors(nome, EFiltrosPesquisa.Nome).Single();
                JalreDexTeste.Controle<TextBox>(tela, "txtCodigoPrescritor").Text = salvo.Codigo.ToString();
                Assert.Empty(JalreDexTeste.Clique(tela, "Pesquisar"));
                Assert.Equal(nome, JalreDexTeste.Controle<TextBox>(tela, "txtNome").Text);
                Assert.Equal("OFTALMOLOGIA", JalreDexTeste.Controle<TextBox>(tela, "txtEspecialidade").Text);
            }
        }

        [Fact]
        public void Laboratorio_salvo_com_seu_responsavel_e_lido_de_volta()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                CadastroLaboratorio tela = JalreDexTeste.AbraPeloMenu<CadastroLaboratorio>(principal, "Laboratorio");
                string nome = Nome("LABORATORIO");
                // The responsible person is looked up by code 1 through the screen's own search
                // button. NotEmpty checks that the lookup filled in a name before the laboratory
                // is saved.
                JalreDexTeste.Controle<TextBox>(tela, "txtCodigoResponsavel").Text = "1";
                Assert.Empty(JalreDexTeste.Clique(tela, "btnPesquisaResponsavel"));
                string responsavel = JalreDexTeste.Controle<TextBox>(tela, "txtNomeResponsavel").Text;
                Assert.NotEmpty(responsavel);
                JalreDexTeste.Controle<TextBox>(tela, "txtRamoAtividade").Text = "SURFAÇAGEM";
                JalreDexTeste.Controle<RadioButton>(tela, "rdbJuridica").Checked = true;
                JalreDexTeste.Controle<TextBox>(tela, "txtNome").Text = nome;
                JalreDexTeste.Controle<MaskedTextBox>(tela, "txtCNPJ").Text = "11222333000181";
                Assert.Empty(JalreDexTeste.Clique(tela, "Salvar"));

                ILaboratorio salvo = CriadorFachadaLaboratorio.CrieFachadaLaboratorio().ObtenhaLaboratorios(nome, EFiltrosPesquisa.Nome).Single();
                JalreDexTeste.Controle<TextBox>(tela, "txtCodigoLaboratorio").Text = salvo.Codigo.ToString();
                Assert.Empty(JalreDexTeste.Clique(tela, "Pesquisar"));
                Assert.Equal(nome, JalreDexTeste.Controle<TextBox>(tela, "txtNome").Text);
                Assert.Equal("SURFAÇAGEM", JalreDexTeste.Controle<TextBox>(tela, "txtRamoAtividade").Text);
                // The responsible person's name must come back with the laboratory, so the link is
                // stored and loaded as well as the laboratory's own fields.
                Assert.Equal(responsavel, JalreDexTeste.Controle<TextBox>(tela, "txtNomeResponsavel").Text);

                // A code with no lab keeps the loaded lab: saving updates it and adds none.
                JalreDexTeste.Controle<TextBox>(tela, "txtCodigoLaboratorio").Text = "999999999";
                Assert.Empty(JalreDexTeste.Clique(tela, "Pesquisar"));
                Assert.Empty(JalreDexTeste.Clique(tela, "Salvar"));
                // Exactly one laboratory with this name must exist after the second save.
                Assert.Single(CriadorFachadaLaboratorio.CrieFachadaLaboratorio().ObtenhaLaboratorios(nome, EFiltrosPesquisa.Nome));
            }
        }

        [Fact]
        public void Responsavel_tecnico_salvo_com_seu_usuario_e_lido_de_volta()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                CadastroResponsavelTecnico tela = JalreDexTeste.AbraPeloMenu<CadastroResponsavelTecnico>(principal, "Responsável Tecnico");
                string nome = Nome("RESPONSAVEL");
                PreenchaPessoa(tela, nome);
                JalreDexTeste.Controle<TextBox>(tela, "txtOrgao").Text = "CBOO 777";
                // The user is attached by typing code 1 and pressing the user search button; the
                // check at the end expects that same code to come back.
                JalreDexTeste.Controle<TextBox>(tela, "txtCodigoUsuario").Text = "1";
                Assert.Empty(JalreDexTeste.Clique(tela, "btnPesquisaUsuario"));
                Assert.Empty(JalreDexTeste.Clique(tela, "Salvar"));

                IResponsavelTecnico salvo = CriadorFachadaResponsavelTecnico.CrieFachadaResponsavelTecnico().ObtenhaResponsaveisTecnicos(nome, EFiltrosPesquisa.Nome).Single();
                JalreDexTeste.Controle<TextBox>(tela, "txtCodigoRT").Text = salvo.Codigo.ToString();
                Assert.Empty(JalreDexTeste.Clique(tela, "Pesquisar"));
                Assert.Equal(nome, JalreDexTeste.Controle<TextBox>(tela, "txtNome").Text);
                Assert.Equal("CBOO 777", JalreDexTeste.Controle<TextBox>(tela, "txtOrgao").Text);
                Assert.Equal("1", JalreDexTeste.Controle<TextBox>(tela, "txtCodigoUsuario").Text);
            }
        }

        /// <summary>
        /// Adds a period on the panel, sets its description and a start and end date, and saves it.
        /// It then returns the new period's code by finding its unique name among all registered
        /// periods.
        /// </summary>
        private static long SalvePeriodo(Control painel, string descricao)
        {
            Assert.Empty(JalreDexTeste.Clique(painel, "_btnAdicionar"));
            JalreDexTeste.Controle<Control>(painel, "txtDescricao").Text = descricao;
            JalreDexTeste.Controle<DateTimePicker>(painel, "txtDataInicio").Value = new DateTime(2026, 2, 1);
            JalreDexTeste.Controle<DateTimePicker>(painel, "txtDataTermino").Value = new DateTime(2026, 12, 31);
            Assert.Empty(JalreDexTeste.Clique(painel, "_btnSalvar"));
            // The saved period is shown again as the controller writes it (dd/MM/yyyy), whatever the culture.
            Assert.Equal(new DateTime(2026, 2, 1), JalreDexTeste.Controle<DateTimePicker>(painel, "txtDataInicio").Value.Date);
            // Single fails if the description matched no period or more than one.
            return CriadorFachadaRastreabilidade.CrieFachadaRegistroAviamento().ObtenhaTodosPeriodosRegistrados().Single(p => p.Nome == descricao).Codigo;
        }

        [Fact]
        public void Periodos_salvos_no_painel_de_controle_e_fechado_pelo_termo()
        {
            JalreDexTeste.PrepareContexto();
            IFachadaPeriodoRegistroAviamento fachada = CriadorFachadaRastreabilidade.CrieFachadaRegistroAviamento();
            // Period 1 is read before anything happens, so the end of the test can show that
            // closing another period left it unchanged.
            IPeriodoRegistroAviamento geral = fachada.Consultar(1);
            // Starts empty so the finally block deletes nothing if the failure comes before any
            // period is saved.
            long[] codigos = new long[0];
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                PainelDeControle tela = JalreDexTeste.AbraPeloMenu<PainelDeControle>(principal, "&Painel de Controle");
                Control painel = JalreDexTeste.Controle<Control>(tela, "PainelPeriodoRegistroAviamento");
                try
                {
                    codigos = new[] { SalvePeriodo(painel, Nome("PERIODO")), SalvePeriodo(painel, Nome("PERIODO")) };
                    IList<IPeriodoRegistroAviamento> grade = JalreDexTeste.Controle<UCPeriodoRegistroAviamento>(painel, "ucPeriodoRegistroAviamento1").ObtenhaGrade;
                    // The grid may hold other periods too, so the test only requires that both new
                    // codes are among those it shows.
                    Assert.Subset(new HashSet<long>(grade.Select(p => p.Codigo)), new HashSet<long>(codigos));
                    tela.Close();

                    FrmTermoRegistroReceituarioOptico termo = JalreDexTeste.AbraPeloMenu<FrmTermoRegistroReceituarioOptico>(principal, "Termo Abertura/Fechamento Registros");
                    Control periodo = JalreDexTeste.Controle<Control>(termo, "txtCodPeriodo");
                    // A non-numeric period code is entered first, and leaving the field must raise
                    // no message.
                    periodo.Text = "ABC";
                    Assert.Empty(JalreDexTeste.Enter(termo, periodo));
                    periodo.Text = codigos[0].ToString();
                    // Entering the first new period's code selects it for the term.
                    Assert.Empty(JalreDexTeste.Enter(termo, periodo));
                    JalreDexTeste.Controle<RadioButton>(termo, "rdbFechamento").Checked = true;
                    // Choosing the closing option and emitting the report must produce text
                    // containing the closing heading.
                    Assert.Contains("TERMO DE ENCERRAMENTO", RelatoriosTests.Emita(termo));

                    // Only the period named in the term becomes Fechado; the second new one stays
                    // Pendente.
                    Assert.Equal(EStatusPeriodoRegistroAviamento.Fechado, fachada.Consultar(codigos[0]).Status);
                    Assert.Equal(EStatusPeriodoRegistroAviamento.Pendente, fachada.Consultar(codigos[1]).Status);
                    IPeriodoRegistroAviamento depois = fachada.Consultar(1);
                    // Status, name and end date of period 1 are compared as arrays, so any one
                    // field changing fails the test.
                    Assert.Equal(new object[] { geral.Status, geral.Nome, geral.Termino }, new object[] { depois.Status, depois.Nome, depois.Termino });
                }
                finally
                {
                    // Deletes every period created here, even when an assertion above failed.
                    foreach (long codigo in codigos)
                        fachada.Excluir(fachada.Consultar(codigo));
                }
            }
        }

        /// <summary>
        /// Opens a new control panel from the menu and switches to its second tab, where the report
        /// configuration panel lives. The caller must close the form this panel belongs to.
        /// </summary>
        private static Control PainelConfiguracao(PrincipalOticas principal)
        {
            PainelDeControle tela = JalreDexTeste.AbraPeloMenu<PainelDeControle>(principal, "&Painel de Controle");
            JalreDexTeste.Controle<TabControl>(tela, "tabPaineis").SelectedIndex = 1;
            return JalreDexTeste.Controle<Control>(tela, "PainelConfiguradorRelatorioAviamento");
        }

        /// <summary>
        /// Edits and saves the configured location, then closes the panel's form so the next call
        /// opens a fresh one that reads from storage.
        /// </summary>
        private static void AltereLocalizacao(PrincipalOticas principal, string localizacao)
        {
            Control painel = PainelConfiguracao(principal);
            Assert.Empty(JalreDexTeste.Clique(painel, "_btnEditar"));
            JalreDexTeste.Controle<Control>(painel, "txtLocalizacao").Text = localizacao;
            Assert.Empty(JalreDexTeste.Clique(painel, "_btnSalvar"));
            painel.FindForm().Close();
        }

        [Fact]
        public void Configuracao_do_relatorio_de_aviamento_salva_no_painel_de_controle()
        {
            JalreDexTeste.PrepareContexto();
            using (PrincipalOticas principal = new PrincipalOticas())
            {
                principal.Show();
                Control painel = PainelConfiguracao(principal);
                // The current value is kept so the finally block can put it back.
                string seed = JalreDexTeste.Controle<Control>(painel, "txtLocalizacao").Text;
                // The test expects the seeded location here; it fails if a previous run left a
                // different value behind.
                Assert.Equal("/tmp/jalredex_registros", seed);
                painel.FindForm().Close();
                try
                {
                    AltereLocalizacao(principal, "/tmp/jalredex_teste");
                    // A newly opened panel must show the saved value, which shows it came from
                    // storage and not from the closed form.
                    Assert.Equal("/tmp/jalredex_teste", JalreDexTeste.Controle<Control>(PainelConfiguracao(principal), "txtLocalizacao").Text);
                }
                finally
                {
                    // Restores the seeded location even if the check above failed, so other runs
                    // see the seed again.
                    AltereLocalizacao(principal, seed);
                }
            }
        }
    }
}
