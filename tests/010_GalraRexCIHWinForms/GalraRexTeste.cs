using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using EnterpriseApplications.Tests.JalreDex;
using EnterpriseApplications.Tests.JalteTia;
using GalraRex.CIH_WinForms;
using GalraRex.CIH_WinForms.Movimentacao;
using GalraRex.DominioProblema.Consultas;
using GalraRex.FachadaPersistencia.Fachadas;
using SabreCIH.WinForms.Consultas;

namespace EnterpriseApplications.Tests.GalraRex
{
    /// <summary>
    /// Prepares the principal context as GalraRex's Program.Main does (credential 1, company
    /// "33" naming the active connection, the legacy parameters, the initial context service),
    /// opens screens from the main window's Cadastros menu and works them through their own
    /// buttons, answering "Yes" to their questions. Each step that may raise a dialog runs its
    /// own timer, since a timer does not tick again while its handler waits on a dialog.
    /// </summary>
    public static class GalraRexTeste
    {
        public static void PrepareContexto()
        {
            IEmpresa empresa = CriadorConceitosEmpresa.CrieEmpresa();
            empresa.CodigoVb6 = "33";
            var preparador = ContextoPrincipalTeste.Prepare(empresa.CodigoVb6, empresa);
            preparador.AdicioneItemContextoPrincipal("ParametroLegado", new FachadaParametroLegado().ObtemDados());
            CriadorServicoPreparacaoContextoInicial.CrieServico().InicieContextoAplicacao();
        }

        public static string Nome(string prefixo)
        {
            return prefixo + " " + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }

        public static T Campo<T>(Control tela, string nome) where T : Control
        {
            return JalreDexTeste.Controle<T>(tela, nome);
        }

        public static string Texto(Control tela, string nome)
        {
            return Campo<Control>(tela, nome).Text;
        }

        public static void Texto(Control tela, string nome, string texto)
        {
            Campo<Control>(tela, nome).Text = texto;
        }

        /// <summary>Clicks the Cadastros item with this text in the main window and returns the screen it showed.</summary>
        public static T Abra<T>(TelaPrincipal principal, string item) where T : Form
        {
            Item(principal, item).PerformClick();
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Clicks the Cadastros item that opens its screen modal, works the screen with the action
        /// while it shows, then closes it; an assertion failing inside fails the test.
        /// </summary>
        public static void AbraModal<T>(TelaPrincipal principal, string item, Action<T> acao) where T : Form
        {
            Exception erro = null;
            Quando(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible), tela =>
            {
                try { acao(tela); }
                catch (Exception falha) { erro = falha; }
                // A window left disabled ignores Close under Mono: enabled first, a failure shows instead of a hang.
                finally { tela.Enabled = true; tela.Close(); }
            }, Item(principal, item).PerformClick);
            if (erro != null)
                ExceptionDispatchInfo.Capture(erro).Throw();
        }

        /// <summary>
        /// Clicks the button (or toolbar item) with this name or text and returns the texts of the
        /// message boxes it raised. A lookup it opens lists the records whose field (by its label)
        /// equals the value given and picks the first row.
        /// </summary>
        public static IList<string> Clique(Control tela, string botao, string campo = null, string valor = null)
        {
            List<string> textos = new List<string>();
            List<Form> abertas = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList();
            Action clique = () =>
            {
                ToolStripItem item = JalreDexTeste.Todos<ToolStrip>(tela).SelectMany(t => t.Items.Cast<ToolStripItem>()).FirstOrDefault(i => i.Name == botao || i.Text == botao);
                if (item != null) item.PerformClick();
                else JalreDexTeste.Todos<Button>(tela).First(b => b.Name == botao || b.Text == botao).PerformClick();
            };
            Timer relogio = new Timer { Interval = 50 };
            relogio.Tick += (s, e) =>
            {
                Form dialogo = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).Except(abertas).FirstOrDefault();
                if (dialogo == null) return;
                abertas.Add(dialogo);
                if (dialogo is FormConsultaCadastros || dialogo is FormConsultaGenericaMovimentacao)
                {
                    if (campo != null) Consulte(dialogo, campo, valor);
                    // A pick ends the lookup itself, as for the user; only a lookup still open is closed.
                    if (dialogo.Visible) dialogo.Close();
                    return;
                }
                FieldInfo mensagem = dialogo.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                textos.Add(mensagem != null ? (string)mensagem.GetValue(dialogo) : dialogo.Text);
                Button sim = JalreDexTeste.Todos<Button>(dialogo).FirstOrDefault(b => b.Visible && b.Text.Replace("&", "") == "Yes");
                if (sim != null) sim.PerformClick(); else dialogo.Close();
            };
            relogio.Start();
            try { clique(); }
            finally { relogio.Stop(); relogio.Dispose(); }
            return textos;
        }

        /// <summary>
        /// In a lookup: picks the field by its label, types the value, searches and selects the
        /// first row found, as a user pressing Enter on it.
        /// </summary>
        private static void Consulte(Form consulta, string campo, string valor)
        {
            ComboBox campos = Campo<ComboBox>(consulta, "cboCampo");
            campos.SelectedItem = campos.Items.Cast<object>().First(c => (c as DicionarioConsulta)?.Rotulo == campo || c as string == campo);
            Texto(consulta, "txtCondicao", valor);
            Clique(consulta, "bConsultar");
            DataGridView grade = JalreDexTeste.Todos<DataGridView>(consulta).First();
            if (grade.Rows.Count == 0) return;
            grade.CurrentCell = grade.Rows[0].Cells[0];
            if (consulta is FormConsultaCadastros)
                typeof(FormConsultaCadastros).GetMethod("Selecionar", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(consulta, null);
            else
                typeof(FormConsultaGenericaMovimentacao).GetMethod("gridCadastros_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(consulta, new object[] { grade, new KeyEventArgs(Keys.Return) });
        }

        /// <summary>Runs the action once the form sought shows, while the step runs.</summary>
        private static void Quando<T>(Func<T> procure, Action<T> acao, Action passo) where T : Form
        {
            Timer relogio = new Timer { Interval = 50 };
            relogio.Tick += (s, e) =>
            {
                T forma = procure();
                if (forma == null) return;
                relogio.Stop();
                acao(forma);
            };
            relogio.Start();
            try { passo(); }
            finally { relogio.Stop(); relogio.Dispose(); }
        }

        private static ToolStripMenuItem Item(TelaPrincipal principal, string item)
        {
            return ((ToolStripMenuItem)principal.MainMenuStrip.Items[0]).DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == item);
        }
    }
}
