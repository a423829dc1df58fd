using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.CIH_WinForms;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Integracao;
using JalteTia.Seguranca.Autenticacao;
using JalteTia.Seguranca.Interfaces;

namespace EnterpriseApplications.Tests.JalreDex
{
    /// <summary>
    /// Starts the optical shop as its Program.Main does (user 2, the company of CodigoVb6 "1" on
    /// connection 1) and works its screens: opens them from the main window's menu, answers the
    /// dialogs they raise and finds their controls by name.
    /// </summary>
    public static class JalreDexTeste
    {
        public static void PrepareContexto()
        {
            PreparadorContextoPrincipalInterop preparador = new PreparadorContextoPrincipalInterop();
            ICredencial credencial = new Credencial("USUARIO", "1");
            credencial.Codigo = 2L;
            preparador.Credencial = credencial;
            IEmpresa empresa = CriadorConceitosEmpresa.CrieEmpresa();
            empresa.CodigoVb6 = "1";
            preparador.AdicioneItemContextoPrincipal(ConstantesSessao.ObtenhaInstancia().EmpresaLogada, empresa);
            preparador.DefinaConexaoAtiva("1");
        }

        /// <summary>
        /// Clicks the menu item with this text in the main window and returns the screen it opened.
        /// </summary>
        public static T AbraPeloMenu<T>(PrincipalOticas principal, string item) where T : Form
        {
            ToolStripMenuItem menu = principal.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(Itens).First(i => i.Text == item);
            menu.PerformClick();
            return principal.MdiChildren.OfType<T>().Last();
        }

        private static IEnumerable<ToolStripMenuItem> Itens(ToolStripMenuItem menu)
        {
            return new[] { menu }.Concat(menu.DropDownItems.OfType<ToolStripMenuItem>().SelectMany(Itens));
        }

        /// <summary>
        /// Runs the action and closes each dialog it shows, pressing the button with the given
        /// text when there is one; returns the texts the dialogs showed. A screen's own dialog
        /// (a search) is handed to the answer instead, which fills and closes it.
        /// </summary>
        public static IList<string> Dialogos(Action acao, string botao = null, Action<Form> noDialogo = null)
        {
            List<string> textos = new List<string>();
            List<Form> respondidos = new List<Form>();
            Timer relogio = new Timer { Interval = 50 };
            relogio.Tick += (s, e) =>
            {
                foreach (Form dialogo in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !respondidos.Contains(f)).ToList())
                {
                    FieldInfo mensagem = dialogo.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (mensagem == null && noDialogo != null)
                    {
                        respondidos.Add(dialogo);
                        noDialogo(dialogo);
                        continue;
                    }
                    textos.Add(mensagem != null ? (string)mensagem.GetValue(dialogo) : Textos(dialogo));
                    Button resposta = Todos<Button>(dialogo).FirstOrDefault(b => b.Visible && botao != null && b.Text.Replace("&", "") == botao);
                    if (resposta != null) resposta.PerformClick(); else dialogo.Close();
                }
            };
            relogio.Start();
            try { acao(); }
            finally { relogio.Stop(); relogio.Dispose(); }
            return textos;
        }

        public static T Controle<T>(Control raiz, string nome) where T : Control
        {
            return (T)raiz.Controls.Find(nome, true).First();
        }

        public static IEnumerable<T> Todos<T>(Control raiz) where T : Control
        {
            return raiz.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { (T)c } : new T[0]).Concat(Todos<T>(c)));
        }

        /// <summary>
        /// Clicks the toolbar item or button with this name, or else with this text, answering
        /// the dialogs it raises as Dialogos does; returns their texts.
        /// </summary>
        public static IList<string> Clique(Control raiz, string botao, string resposta = null, Action<Form> noDialogo = null)
        {
            ToolStripItem[] itens = Todos<ToolStrip>(raiz).SelectMany(t => t.Items.Cast<ToolStripItem>()).ToArray();
            ToolStripItem item = itens.FirstOrDefault(i => i.Name == botao) ?? itens.FirstOrDefault(i => i.Text == botao);
            if (item != null)
                return Dialogos(item.PerformClick, resposta, noDialogo);
            Button botaoTela = Todos<Button>(raiz).First(b => b.Name == botao || b.Text == botao);
            return Dialogos(botaoTela.PerformClick, resposta, noDialogo);
        }

        /// <summary>
        /// Presses Enter in this field of the screen, as the screens' code-field searches expect;
        /// returns the texts of the dialogs it raised.
        /// </summary>
        public static IList<string> Enter(Form tela, Control campo)
        {
            tela.ActiveControl = campo;
            MethodInfo tecla = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            return Dialogos(() => tecla.Invoke(tela, new object[] { new KeyEventArgs(Keys.Return) }));
        }

        private static string Textos(Control controle)
        {
            return string.Join(" ", new[] { controle.Text }.Concat(controle.Controls.Cast<Control>().Select(Textos)).Where(t => !string.IsNullOrEmpty(t)));
        }
    }
}
