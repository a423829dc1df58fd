/*
 * Sets up the principal context that the rest of the application reads, then starts the main
 * window. A credential and a company are built and registered as context items, the active
 * connection is chosen from the company's code, and the legacy parameters are loaded and stored
 * under their own key. Only after that is the initial-context service asked to start the
 * application context, and only then does the Windows Forms loop run TelaPrincipal.
 */
using System;
using System.Windows.Forms;
using GalraRex.CIH_WinForms;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Seguranca.Interfaces;
using JalteTia.Seguranca.Contexto;
using GalraRex.FachadaPersistencia.Fachadas;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using JalteTia.Integracao;


namespace GalraRex.CIH_WinForms
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main()
        {
           #region Controlar Contexto Aplicaçao 

            JalteTia.Integracao.PreparadorContextoPrincipalInterop prepCxtPrincipal = new PreparadorContextoPrincipalInterop();

            ICredencial credencial =
                new JalteTia.Seguranca.Autenticacao.Credencial("DESENVOLVEDOR", "1");

            credencial.Codigo = 1;

            prepCxtPrincipal.Credencial = credencial;        

            IEmpresa empresa = CriadorConceitosEmpresa.CrieEmpresa();
            empresa.CodigoVb6 = "33";

            // The company is keyed by the name ConstantesSessao reports as the logged-in company; the
            // credential below uses a literal key.
            prepCxtPrincipal.AdicioneItemContextoPrincipal(ConstantesSessao.ObtenhaInstancia().EmpresaLogada,
                empresa);

            prepCxtPrincipal.AdicioneItemContextoPrincipal("Credencial",
                credencial);

            IPrincipal principal = ContextoPrincipal.Principal;

            // Runs after the company and credential are registered and before the legacy
            // parameters are read.
            prepCxtPrincipal.DefinaConexaoAtiva(empresa.CodigoVb6);

            prepCxtPrincipal.AdicioneItemContextoPrincipal("ParametroLegado",
                new FachadaParametroLegado().ObtemDados());

            IServicoPreparacaoContextoInicial servPrepara = CriadorServicoPreparacaoContextoInicial.CrieServico();

            servPrepara.InicieContextoAplicacao();

            #endregion


            // Visual styles and text rendering are set before the first window is created;
            // Application.Run blocks until TelaPrincipal closes.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TelaPrincipal());



        }
    }
}
