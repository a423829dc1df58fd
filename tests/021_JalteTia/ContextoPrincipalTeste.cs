using System;
using System.IO;
using JalteTia.DominioProblema.Constantes;
using JalteTia.Integracao;
using JalteTia.Integracao.Contexto;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Seguranca.Autenticacao;
using JalteTia.Seguranca.Interfaces;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Lets the compiler emit the module initializer below (net48 lacks this attribute).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace EnterpriseApplications.Tests.JalteTia
{
    /// <summary>
    /// Prepares the framework for tests as the programs' Program.Main do. Before any test runs,
    /// SABRE_PATH (unless already set) names the settings that 021_JalteTia/Configuracao ships
    /// beside the tests. A database test calls Prepare (credential, company, active connection),
    /// then PrepareConexao with a type of its module, in the test body (the session module is kept
    /// per thread).
    /// </summary>
    public static class ContextoPrincipalTeste
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void DefinaPastaConfiguracao()
        {
            if (Environment.GetEnvironmentVariable("SABRE_PATH") == null)
                Environment.SetEnvironmentVariable("SABRE_PATH",
                    Path.Combine(Path.GetDirectoryName(typeof(ContextoPrincipalTeste).Assembly.Location), "Configuracao"));
        }

        /// <summary>
        /// Credential code 1, the company (when given) under the logged-company key, and the
        /// connection named by the company code (CatalogoBancoDados.xml has 1, 2 and 33, all on
        /// the local database) made the active one.
        /// </summary>
        public static PreparadorContextoPrincipalInterop Prepare(string codigoEmpresa = "1", object empresa = null)
        {
            PreparadorContextoPrincipalInterop preparador = new PreparadorContextoPrincipalInterop();
            ICredencial credencial = new Credencial("TESTE", "1");
            credencial.Codigo = 1;
            preparador.Credencial = credencial;
            if (empresa != null)
                preparador.AdicioneItemContextoPrincipal(ConstantesSessao.ObtenhaInstancia().EmpresaLogada, empresa);
            preparador.AdicioneItemContextoPrincipal("Credencial", credencial);
            preparador.DefinaConexaoAtiva(codigoEmpresa);
            return preparador;
        }

        /// <summary>
        /// Makes the module of the given type the session module and opens its connections, as a
        /// facade's constructor does, so that its mappers reach GerenteConexao.ObtenhaConexao().
        /// </summary>
        public static ContextoModulo PrepareConexao(Type tipoDoModulo)
        {
            ContextoModulo modulo = GerenteContexto.Instancia.ContextualizeModulo(tipoDoModulo);
            GerenteConexao.PrepareContextoConexao(modulo);
            return modulo;
        }
    }
}
