using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using EnterpriseApplications.Tests.JalreDex;
using EnterpriseApplications.Tests.JalteTia;
using GalraRex.FachadaPersistencia.Fachadas;
using JalteTia.Integracao.Contexto;
using GalraRex.CIH_WinForms.Movimentacao;
using GalraRex.DominioProblema.Consultas;
using SabreCIH.WinForms.Consultas;

namespace EnterpriseApplications.Tests.GalraRex
{
    /// <summary>
    /// Prepares the principal context as GalraRex's Program.Main does (credential 1, company
    /// "33" naming the active connection, the legacy parameters, the initial context service),
    /// and works a screen through its own buttons, answering "Yes" to its questions.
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

        /// <summary>
        /// Clicks the button (or toolbar item) with this name or text and returns the texts of the
        /// message boxes it raised. A lookup it opens lists the records whose field (by its label)
        /// equals the value given and picks the first row.
        /// </summary>
        public static IList<string> Clique(Control tela, string botao, string campo = null, string valor = null)
        {
            List<string> textos = new List<string>();
            string modulo = GerenteContexto.Instancia.ModuloSessao;
            Timer relogio = new Timer { Interval = 50 };
            relogio.Tick += (s, e) =>
            {
                foreach (Form dialogo in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    FormConsultaCadastros consulta = dialogo as FormConsultaCadastros;
                    if (consulta != null && campo != null)
                    {
                        string rotulo = campo;
                        campo = null;
                        consulta.BeginInvoke((Action)(() =>
                        {
                            // Mono runs BeginInvoke under a captured context that drops the
                            // thread's session module, which a user's click keeps.
                            GerenteContexto.Instancia.ModuloSessao = modulo;
                            Campo<ComboBox>(consulta, "cboCampo").SelectedItem = rotulo;
                            Campo<ComboBox>(consulta, "cboCriterio").SelectedIndex = 0;
                            Texto(consulta, "txtCondicao", valor);
                            Campo<Button>(consulta, "bConsultar").PerformClick();
                            DataGridView grade = Campo<DataGridView>(consulta, "gridCadastros");
                            if (grade.Rows.Count > 0)
                            {
                                grade.CurrentCell = grade.Rows[0].Cells[0];
                                typeof(FormConsultaCadastros).GetMethod("Selecionar", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(consulta, null);
                            }
                            consulta.Close();
                        }));
                        continue;
                    }
                    if (consulta != null) continue;
                    FormConsultaGenericaMovimentacao movimentos = dialogo as FormConsultaGenericaMovimentacao;
                    if (movimentos != null && campo != null)
                    {
                        string rotulo = campo;
                        campo = null;
                        movimentos.BeginInvoke((Action)(() =>
                        {
                            GerenteContexto.Instancia.ModuloSessao = modulo;
                            ComboBox campos = Campo<ComboBox>(movimentos, "cboCampo");
                            campos.SelectedItem = campos.Items.Cast<DicionarioConsulta>().First(c => c.Rotulo == rotulo);
                            Texto(movimentos, "txtCondicao", valor);
                            Campo<Button>(movimentos, "bConsultar").PerformClick();
                            typeof(FormConsultaGenericaMovimentacao).GetMethod("gridCadastros_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(movimentos, new object[] { null, new KeyEventArgs(Keys.Return) });
                        }));
                        continue;
                    }
                    if (movimentos != null) continue;
                    FieldInfo mensagem = dialogo.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    textos.Add(mensagem != null ? (string)mensagem.GetValue(dialogo) : dialogo.Text);
                    Button sim = JalreDexTeste.Todos<Button>(dialogo).FirstOrDefault(b => b.Visible && b.Text.Replace("&", "") == "Yes");
                    if (sim != null) sim.PerformClick(); else dialogo.Close();
                }
            };
            relogio.Start();
            try
            {
                ToolStripItem item = JalreDexTeste.Todos<ToolStrip>(tela).SelectMany(t => t.Items.Cast<ToolStripItem>()).FirstOrDefault(i => i.Name == botao || i.Text == botao);
                if (item != null) item.PerformClick();
                else JalreDexTeste.Todos<Button>(tela).First(b => b.Name == botao || b.Text == botao).PerformClick();
            }
            finally { relogio.Stop(); relogio.Dispose(); }
            return textos;
        }
    }
}
