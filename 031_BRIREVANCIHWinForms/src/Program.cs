/*
 * Starts the WinForms application. It first starts the exception manager's publishers. It then
 * fills the principal context with an OPERADORA credential of code 2 and an empresa whose
 * CodigoVb6 is "2". Finally it runs FormXMLGerador as the main form.
 */
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Excecoes.GerenciadorExcecoes;
using JalteTia.Excecoes.Interfaces;
using BRIREVAN.FachadaPersistencia.Fachada;
using BRIREVAN.FachadaPersistencia.Utilitarios;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Integracao;
using JalteTia.Seguranca.Autenticacao;
using JalteTia.Seguranca.Contexto;
using System;
using System.Windows.Forms;
using BRIREVAN.CIH_WinForms;

namespace BRIREVAN.CIH_WinForms
{
    internal static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            IGerenciadorExcecoes gerenciadorExcecoes = GerenciadorExcecoes.ObtenhaInstancia();
            gerenciadorExcecoes.IniciaPublicadores();


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);


            // The credential and the empresa are attached to the context preparer before the form
            // is created, so both are in place when the form starts.
            PreparadorContextoPrincipalInterop p = new PreparadorContextoPrincipalInterop();

            JalteTia.Seguranca.Interfaces.ICredencial login = new Credencial("OPERADORA", "X");
            login.Codigo = 2;

            p.Credencial = login;

            DradaRix.PrototipoCriador.Interfaces.DominioProblema.IEmpresa empresa = DradaRix.PrototipoCriador.Criadores.DominioProblema.CriadorConceitosEmpresa.CrieEmpresa();
                empresa.CodigoVb6 = 2.ToString();
            // The empresa is stored under the session's EmpresaLogada key.
            p.AdicioneItemContextoPrincipal(ConstantesSessao.ObtenhaInstancia().EmpresaLogada, empresa);


            JalteTia.Seguranca.Interfaces.IPrincipal principal = ContextoPrincipal.Principal;



            // Run blocks until the form closes, and the application then ends.
            Application.Run(new FormXMLGerador());
        }
    }
}
