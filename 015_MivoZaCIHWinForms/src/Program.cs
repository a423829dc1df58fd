/*
 * Starts the application by placing a fixed operator credential and a company into the principal
 * context, choosing the active connection from that company, initializing the application context
 * and then running the main window.
 */
using System;
using System.Windows.Forms;
using DradaRix.PrototipoCriador.Criadores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Seguranca.Interfaces;
using JalteTia.Seguranca.Contexto;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Integracao;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Seguranca.Autenticacao;

namespace MivoZa.CIH_WinForms
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The preparer collects the credential and the context items; both are stored before
            // the connection is chosen and before the startup service runs.
            PreparadorContextoPrincipalInterop preparador = new PreparadorContextoPrincipalInterop();

            //---Fazendo a autenticação---
            ICredencial credencial = new Credencial("OPERADOR", "1");
            credencial.Codigo = 1;
            preparador.Credencial = credencial;

            //---Iniciando empresa---
            IEmpresa empresa = CriadorConceitosEmpresa.CrieEmpresa();
            empresa.CodigoVb6 = "1";

            preparador.AdicioneItemContextoPrincipal(ConstantesSessao.ObtenhaInstancia().EmpresaLogada, empresa);
            preparador.AdicioneItemContextoPrincipal("Credencial", credencial);

            IPrincipal principal = ContextoPrincipal.Principal;
            // The connection is picked by the company's CodigoVb6, which was set to "1" above.
            preparador.DefinaConexaoAtiva(empresa.CodigoVb6);

            IServicoPreparacaoContextoInicial servicoImplementado = CriadorServicoPreparacaoContextoInicial.CrieServico();
            servicoImplementado.InicieContextoAplicacao();

            // Both calls come before any window is created; SetCompatibleTextRenderingDefault
            // throws if a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new TelaPrincipal());
        }
    }
}
