/*
 * Entry point that starts the exception publishers and fills the interop principal context with a
 * credential (code 2) and a logged company whose CodigoVb6 is "1". Only after that does it run the
 * main window's message loop.
 */
namespace JalreDex.CIH_WinForms
{
    using System;
    using System.Windows.Forms;
    using JalteTia.Excecoes.GerenciadorExcecoes;
    using JalteTia.Integracao;
    using JalteTia.Seguranca.Autenticacao;
    using JalteTia.DominioProblema.Constantes;
    using DradaRix.PrototipoCriador.Criadores.DominioProblema;
    using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            JalteTia.Excecoes.Interfaces.IGerenciadorExcecoes exceptions = GerenciadorExcecoes.ObtenhaInstancia();
            exceptions.Instancia.IniciaPublicadores();

            PreparadorContextoPrincipalInterop preparador = new PreparadorContextoPrincipalInterop();
            JalteTia.Seguranca.Interfaces.ICredencial credencial = new Credencial("USUARIO", "<password>");
            credencial.Codigo = 2L;
            preparador.Credencial = credencial;

            //obtendo empresa logada.
            IEmpresa empresa = CriadorConceitosEmpresa.CrieEmpresa();
            empresa.CodigoVb6 = "1";
            // Stores the company under the session's EmpresaLogada key.
            preparador.AdicioneItemContextoPrincipal(ConstantesSessao.ObtenhaInstancia().EmpresaLogada, empresa);

            Application.EnableVisualStyles();
            // Both settings must be applied before the first window is created;
            // SetCompatibleTextRenderingDefault throws InvalidOperationException otherwise.
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the main window closes.
            Application.Run(new PrincipalOticas());
        }
    }
}
