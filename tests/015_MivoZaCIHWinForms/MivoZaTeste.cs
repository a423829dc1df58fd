/*
 * Gives the billing tests a started application. Inicie fills the principal context with an
 * operator credential and a company, and selects that company's connection. It runs the initial
 * context start only on its first call in the process, then shows a new main window that the
 * caller must close. The other helpers open screens by menu text, build unique names and lookup
 * filters, and find controls by name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using EnterpriseApplications.Tests.JalreDex;
using GalraRex.DominioProblema.Consultas;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Integracao;
using JalteTia.Seguranca.Autenticacao;
using JalteTia.Seguranca.Interfaces;
using MivoZa.CIH_WinForms;

namespace EnterpriseApplications.Tests.MivoZa
{
    /// <summary>
    /// Starts billing as its Program.Main does (operator 1, the company of CodigoVb6 "1" on
    /// connection 1) and opens its screens from the main window's menu.
    /// </summary>
    public static class MivoZaTeste
    {
        /// <summary>
        /// Static, so the flag outlives a single test and later Inicie calls in the same process
        /// skip InicieContextoAplicacao.
        /// </summary>
        private static bool iniciado;

        public static TelaPrincipal Inicie()
        {
            PreparadorContextoPrincipalInterop preparador = new PreparadorContextoPrincipalInterop();
            ICredencial credencial = new Credencial("OPERADOR", "1");
            credencial.Codigo = 1;
            preparador.Credencial = credencial;
            IEmpresa empresa = CriadorConceitosEmpresa.CrieEmpresa();
            empresa.CodigoVb6 = "1";
            preparador.AdicioneItemContextoPrincipal(ConstantesSessao.ObtenhaInstancia().EmpresaLogada, empresa);
            preparador.AdicioneItemContextoPrincipal("Credencial", credencial);
            // The connection is chosen by the company's CodigoVb6, so that code must be set before
            // this call.
            preparador.DefinaConexaoAtiva(empresa.CodigoVb6);
            // Creating the service opens the module's connection; its start runs once a process.
            IServicoPreparacaoContextoInicial servico = CriadorServicoPreparacaoContextoInicial.CrieServico();
            if (!iniciado)
                servico.InicieContextoAplicacao();
            iniciado = true;
            TelaPrincipal principal = new TelaPrincipal();
            principal.Show();
            return principal;
        }

        /// <summary>
        /// Clicks the menu item with this text; the screens open as windows of their own.
        /// </summary>
        public static T AbraPeloMenu<T>(TelaPrincipal principal, string item) where T : Form
        {
            // Searches the drop-downs of every top-level menu and clicks the first item with
            // exactly this text; First throws if no item matches.
            principal.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                .First(i => i.Text == item).PerformClick();
            // Last returns the newest open form of the type, so a screen of the same type opened
            // earlier is not picked.
            return Application.OpenForms.OfType<T>().Last();
        }

        public static string Unico(string prefixo)
        {
            // Appends the first eight hex digits of a new GUID, uppercased, for example "CLIENTE
            // 3F2A91BC" for the prefix "CLIENTE".
            return prefixo + " " + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }

        public static ConsultaCadastros PorCampo(string campo, string valor)
        {
            // The field name becomes a CampoConsulta and is matched with the equals criterion
            // against the given value.
            return new ConsultaCadastros { Campo = new CampoConsulta(campo, true), Criterio = ECriterioConsulta.Igual, Filtro = valor };
        }

        public static T Controle<T>(Control raiz, string nome) where T : Control
        {
            return JalreDexTeste.Controle<T>(raiz, nome);
        }
    }
}
