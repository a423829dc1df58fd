using System;
using System.Diagnostics;

namespace JalteTia.Utilitarios
{
    public class UtilitarioSistema
    {
        /// <summary>
        /// Read from the machine-level environment on every get (or, where there is none, as under
        /// Mono, the process environment), throwing ApplicationException when unset. Setting
        /// writes the machine scope, which needs administrator rights, and an empty value removes
        /// the variable.
        /// </summary>
        public static string PastaConfiguracao
        {
            get
            {
                var value = Environment.GetEnvironmentVariable("SABRE_PATH", EnvironmentVariableTarget.Machine) ?? Environment.GetEnvironmentVariable("SABRE_PATH");
                if (value == null)
                    throw new ApplicationException("O caminho dos arquivos de configuração não foi configurado.");
                return value;
            }
            set { Environment.SetEnvironmentVariable("SABRE_PATH", value, EnvironmentVariableTarget.Machine); }
        }

        public static string EnderecoPathServidor
        {
            get
            {
                var value = Environment.GetEnvironmentVariable("EnderecoPathServidor", EnvironmentVariableTarget.Machine);
                if (value == null)
                    throw new ApplicationException("O caminho dos arquivos de configuração, ou algum arquio de configuração não foi configurado.");
                return value;
            }
            set { Environment.SetEnvironmentVariable("EnderecoPathServidor", value, EnvironmentVariableTarget.Machine); }
        }




        /// <summary>
        /// These paths are computed from PastaConfiguracao on every get, so each get throws
        /// ApplicationException while SABRE_PATH is unset, and a later set of PastaConfiguracao is reflected.
        /// </summary>
        public static string PathArquivoIdentificacaoPAFECF
        {
            get { return PastaConfiguracao + "\\IdentificacaoPAFECF.xml"; }
        }

        public static string PathCatalogoECFAutorizado { get { return PastaConfiguracao + "\\CatalogoECFAutorizado.xml"; } }

        public static string PathCatalogoBancoDados { get { return PastaConfiguracao + "\\CatalogoBancoDados.xml"; } }

        public static string PathCatalogoAtualizacao { get { return PastaConfiguracao + "\\CatalogoAtualizacao.xml"; } }

        /// <summary>
        /// True when the current process is devenv, as when a form is opened in the designer.
        /// </summary>
        public static bool SbDesignMode
        {
            get
            {
                var processName = Process.GetCurrentProcess().ProcessName;
                return processName == "devenv";
            }
        }

        private static bool _ehProcessoCliente;

        public static bool EhProcessoCliente
        {
            set { _ehProcessoCliente = value; }
            get { return _ehProcessoCliente; }
        }
    }
}
