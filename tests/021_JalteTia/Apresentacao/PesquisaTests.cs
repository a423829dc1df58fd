/*
 * Checks a screen's search from click to controller. Two brand rows are inserted into the local
 * PostgreSQL database, and the principal context is prepared. A form holding an SbPesquisador is
 * shown and clicked. An Application.Idle handler acts as the user inside the search window: it
 * searches by an out-of-range code, then by a name prefix, and clicks one row. The asserts then
 * check that no message window appeared, check both row counts, and check the brand that
 * SetDadosMarca received. The rows are deleted in a finally block, so later runs start from the
 * same table.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Interfaces;
using JalteTia.Apresentacao.Win;
using JalteTia.Apresentacao.Win.Controles;
using Npgsql;
using Xunit;

namespace EnterpriseApplications.Tests.JalteTia.Apresentacao
{
    /// <summary>
    /// The search a screen opens with its SbPesquisador, as GalraRex's stock report wires its
    /// brand lookup: the window, the query through the search facade, the row back to the
    /// screen's controller.
    /// </summary>
    public class PesquisaTests
    {
        /// <summary>
        /// The search control gets its action, its project and its return method only as strings.
        /// MetodoRetornoControlador must match a public method name on ControladorTeste for the
        /// chosen row to arrive there.
        /// </summary>
        private class TelaTeste : FormBaseWin
        {
            public readonly SbPesquisador PMarca = new SbPesquisador
            {
                AcaoInicial = "Interfaces.Acoes.IActPesquisaMarca",
                ProjetoAcaoInicial = "GalraRex.PrototipoCriador",
                MetodoRetornoControlador = "SetDadosMarca",
                ID = "4357547612222147471111",
                Name = "pMarca"
            };

            public TelaTeste() { Controls.Add(PMarca); }
        }

        /// <summary>
        /// Keeps the brand handed to SetDadosMarca so the test can read it after the click returns.
        /// </summary>
        private class ControladorTeste : ControladorAbstratoApresentacao
        {
            public IFabricante Marca;

            public ControladorTeste(ITela tela) : base(tela) { }

            public void SetDadosMarca(IFabricante fabricante) { Marca = fabricante; }
        }

        /// <summary>
        /// Each call opens its own connection and runs one statement; disposing the connection
        /// closes it, even when the statement throws.
        /// </summary>
        internal static void Execute(string sql)
        {
            using (var cnn = new NpgsqlConnection("Server=localhost;Port=5432;Database=enterprise;User Id=enterprise;Password=enterprise"))
            {
                cnn.Open();
                new NpgsqlCommand(sql, cnn).ExecuteNonQuery();
            }
        }

        [Fact]
        public void SbPesquisador_abre_a_pesquisa_consulta_pela_fachada_e_devolve_a_linha_escolhida_ao_controlador()
        {
            // ON CONFLICT DO NOTHING lets the insert succeed if rows with these codes were left
            // behind. The finally block deletes the same two codes.
            Execute("INSERT INTO cadastro_fabricante VALUES (902101, 'JTREST ALFA'), (902102, 'JTREST BETA') ON CONFLICT DO NOTHING");
            try
            {
                // Makes connection 1 active, with credential code 1, before the search queries
                // through the facade.
                ContextoPrincipalTeste.Prepare();
                using (var tela = new TelaTeste())
                {
                    var controlador = new ControladorTeste(tela);
                    // Both are set before the click, so the row chosen in the search has a
                    // controller to go to.
                    tela.PMarca.Owner = tela;
                    tela.PMarca.Controlador = controlador;
                    // -1 and null record "never reached": if the handler skips a step, the asserts
                    // fail on -1 instead of passing on a real zero.
                    int linhas = -1, semCodigo = -1;
                    bool agiu = false;
                    string aviso = null;
                    // The user: types the start of the name, searches, clicks the second brand.
                    // A message window (a failure) is closed and kept, so that the test fails
                    // instead of waiting on it.
                    EventHandler usuario = (s, e) =>
                    {
                        // Any visible modal form other than the search window is treated as a
                        // message box. Its title is saved and the form is closed, so Assert.Null
                        // reports the failure instead of leaving the run waiting.
                        var mensagem = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.Modal && !(f is FormPesquisa));
                        if (mensagem != null) { aviso = mensagem.Text; mensagem.Close(); return; }
                        var pesquisa = Application.OpenForms.OfType<FormPesquisa>().FirstOrDefault(f => f.Visible);
                        if (pesquisa == null) return;
                        // Idle fires again and again. After the single pass, later calls only
                        // close a search window that is still open, which ends its modal loop.
                        if (agiu) { pesquisa.Close(); return; }
                        agiu = true;
                        var grade = pesquisa.Controls.Find("grdvwLst", true).OfType<DataGridView>().Single();
                        // A code beyond the int range finds nothing, and the search goes on.
                        var codigo = pesquisa.DicionarioControlesPesquisa.Keys.Single(c => c.ID == "Codigo");
                        // 12345678901 is above int.MaxValue (2147483647). The test expects the
                        // search to return zero rows without raising a message window.
                        codigo.Valor = "12345678901";
                        pesquisa.RealizePesquisa(null, EventArgs.Empty);
                        semCodigo = grade.Rows.Count;
                        // Clears the code so that the second search filters by name alone.
                        codigo.Valor = "";
                        pesquisa.DicionarioControlesPesquisa.Keys.Single(c => c.ID == "Nome").Valor = "JTREST";
                        pesquisa.RealizePesquisa(null, EventArgs.Empty);
                        // Both inserted names start with JTREST, so 2 rows are expected.
                        linhas = grade.Rows.Count;
                        // The row is chosen by bound Nome rather than by position, because the
                        // test does not fix the order of the rows.
                        var beta = grade.Rows.Cast<DataGridViewRow>().Single(r => ((IFabricante)r.DataBoundItem).Nome == "JTREST BETA");
                        // Uses the first visible cell, because DataGridView rejects a CurrentCell
                        // that is not visible.
                        grade.CurrentCell = beta.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        // OnClick is protected, so it is called through reflection to raise the
                        // grid's Click as a mouse click would. The asserts expect this to send the
                        // current row to the controller.
                        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grade, new object[] { EventArgs.Empty });
                    };
                    Application.Idle += usuario;
                    try
                    {
                        tela.Show();
                        tela.PMarca.PerformClick();
                    }
                    finally
                    {
                        // Unsubscribing in finally keeps the handler from running on later idle
                        // events after the test.
                        Application.Idle -= usuario;
                    }

                    Assert.Null(aviso);
                    Assert.Equal(0, semCodigo);
                    Assert.Equal(2, linhas);
                    Assert.Equal(902102, controlador.Marca.Codigo);
                    Assert.Equal("JTREST BETA", controlador.Marca.Nome);
                }
            }
            finally
            {
                Execute("DELETE FROM cadastro_fabricante WHERE codigo IN (902101, 902102)");
            }
        }
    }
}
