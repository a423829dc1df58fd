using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.PrototipoCriador.Criadores.DominioProblema
{
    /// <summary>
    /// Each method resolves one configuration interface through CriadorAbstrato.Crie. A method's
    /// name does not always match its interface: CrieConfigWebService returns IConfigWebServiceNfe,
    /// and CrieConfigDocumentoFiscalEletronico returns IConfiguracaoDocumentoFiscalEletronico.
    /// </summary>
    public class CriadorConfiguracoes : CriadorAbstrato
    {
        /// <summary>
        /// Criar <see cref="IConfiguracoesEmpresa"/>
        /// </summary>
        public static IConfiguracoesEmpresa CrieConfiguracoesEmpresa()
        {
            // IConfiguracoesEmpresa and IConfigEmpresa further below are separate interfaces, each
            // with its own creator method; do not merge the two.
            return Crie<IConfiguracoesEmpresa>();
        }

        /// <summary>
        /// Criar <see cref="IConfiguracao"/>
        /// </summary>
        public static IConfiguracao CrieConfiguracao()
        {
            return Crie<IConfiguracao>();
        }

        /// <summary>
        /// Criar <see cref="IConfigCertificado"/>
        /// </summary>
        public static IConfigCertificado CrieConfigCertificado()
        {
            return Crie<IConfigCertificado>();
        }

        /// <summary>
        /// Criar <see cref="IConfigDanfe"/>
        /// </summary>
        public static IConfigDanfe CrieConfigDanfe()
        {
            return Crie<IConfigDanfe>();
        }

        /// <summary>
        /// Criar <see cref="IConfigEmail"/>
        /// </summary>
        public static IConfigEmail CrieConfigEmail()
        {
            return Crie<IConfigEmail>();
        }

        /// <summary>
        /// Criar <see cref="IConfigEmpresa"/>
        /// </summary>
        public static IConfigEmpresa CrieConfigEmpresa()
        {
            return Crie<IConfigEmpresa>();
        }

        /// <summary>
        /// Criar <see cref="IConfigNfe"/>
        /// </summary>
        public static IConfigNfe CrieConfigNfe()
        {
            return Crie<IConfigNfe>();
        }

        /// <summary>
        /// Criar <see cref="IConfigProxyEmail"/>
        /// </summary>
        public static IConfigProxyEmail CrieConfigProxyEmail()
        {
            return Crie<IConfigProxyEmail>();
        }

        /// <summary>
        /// Criar <see cref="IConfigWebServiceNfe"/>
        /// </summary>
        public static IConfigWebServiceNfe CrieConfigWebService()
        {
            // The method name leaves out "Nfe", but the type created is the NF-e web service
            // configuration.
            return Crie<IConfigWebServiceNfe>();
        }

        /// <summary>
        /// Criar <see cref="IConfiguracaoDocumentoFiscalEletronico"/>
        /// </summary>
        public static IConfiguracaoDocumentoFiscalEletronico CrieConfigDocumentoFiscalEletronico()
        {
            return Crie<IConfiguracaoDocumentoFiscalEletronico>();
        }

        /// <summary>
        /// Criar <see cref="IConfiguracaoNFe"/>
        /// </summary>
        public static IConfiguracaoNFe CrieConfiguracaoNFe()
        {
            // The NFe, NFCe, MDFe and NFSe configurations each have a separate creator, so adding
            // a document type means adding another method and its mapping.
            return Crie<IConfiguracaoNFe>();
        }

        /// <summary>
        /// Criar <see cref="IConfiguracaoNFCe"/>
        /// </summary>
        public static IConfiguracaoNFCe CrieConfiguracaoNFCe()
        {
            return Crie<IConfiguracaoNFCe>();
        }

        /// <summary>
        /// Criar <see cref="IConfiguracaoMDFe"/>
        /// </summary>
        public static IConfiguracaoMDFe CrieConfiguracaoMDFe()
        {
            return Crie<IConfiguracaoMDFe>();
        }

        /// <summary>
        /// Criar <see cref="IConfiguracaoNFSe"/>
        /// </summary>
        public static IConfiguracaoNFSe CrieConfiguracaoNFSe()
        {
            return Crie<IConfiguracaoNFSe>();
        }
    }
}
