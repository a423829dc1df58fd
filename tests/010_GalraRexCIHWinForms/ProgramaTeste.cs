/*
 * Runs the application's real entry point by reflection and drives its main window from a WinForms
 * timer, because Main blocks in its message loop until the windows close. The timer's handler runs
 * inside that loop. It waits for a visible TelaPrincipal, stops itself, reads and clicks the first
 * menu, and then closes every window so that Main returns. The handler passes its results to the
 * asserts through captured locals: the item texts, the last form opened and any exception.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalraRex.CIH_WinForms;
using Xunit;

namespace EnterpriseApplications.Tests.GalraRex
{
    public class ProgramaTeste
    {
        /// <summary>
        /// Runs GalraRex's own Program.Main (context preparation, then Application.Run of the main
        /// window); once TelaPrincipal shows, its Cadastros menu is read, one item is clicked and
        /// every window is closed, which ends Main.
        /// </summary>
        [Fact]
        public void MainPreparaOContextoEAbreATelaPrincipalComOsCadastros()
        {
            // Main is non-public and static, so it is looked up by name on the assembly that holds
            // TelaPrincipal.
            MethodInfo main = typeof(TelaPrincipal).Assembly.GetType("GalraRex.CIH_WinForms.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            List<string> itens = null;
            Form aberta = null;
            System.Exception erro = null;
            Timer relogio = new Timer { Interval = 200 };
            relogio.Tick += (s, e) =>
            {
                TelaPrincipal principal = Application.OpenForms.OfType<TelaPrincipal>().FirstOrDefault(f => f.Visible);
                if (principal == null) return;
                // The timer is stopped before any work, so the next tick cannot repeat these steps
                // while the click's screen is opening.
                relogio.Stop();
                try
                {
                    ToolStripMenuItem cadastros = (ToolStripMenuItem)principal.MainMenuStrip.Items[0];
                    itens = cadastros.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToList();
                    cadastros.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Centros de Custo").PerformClick();
                    aberta = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != principal);
                }
                catch (System.Exception e2)
                {
                    // The exception is kept and asserted after Main returns. The finally below
                    // still closes the windows, so the loop ends instead of hanging.
                    erro = e2;
                }
                finally
                {
                    // ToList takes a snapshot first, because closing a form removes it from
                    // OpenForms during the loop.
                    foreach (Form tela in Application.OpenForms.Cast<Form>().Where(f => f != principal).ToList()) tela.Close();
                    principal.Close();
                }
            };
            relogio.Start();
            main.Invoke(null, null);
            relogio.Dispose();

            // This runs only after Main has returned. If the handler failed before reading the
            // menu, itens is still null, and this assert reports the failure first.
            Assert.Null(erro);
            Assert.Equal(12, itens.Count);
            Assert.Contains("Contas Contábeis", itens);
            Assert.Equal("FormCadCentrosCusto", aberta?.GetType().Name);
        }
    }
}
