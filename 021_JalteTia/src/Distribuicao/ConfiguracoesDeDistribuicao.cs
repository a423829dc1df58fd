/*
 * Reads the remoting settings from two XML files in the configuration folder: the server file
 * supplies the channel port and channel reference, and the client file supplies service URLs. A
 * single shared instance is exposed through Instancia, and both XML helpers are static and shared
 * by every caller. The XmlServer and XmlCliente getters load their file while XmlDoc is still
 * null, so the Obtenha methods reach the documents through these getters rather than through the
 * fields.
 */
using JalteTia.Utilitarios;

namespace JalteTia.Distribuicao
{
    internal class ConfiguracoesDeDistribuicao
    {
        #region Atributos
        private const string XML_DISTRIBUICAO_CLIENTE = "SabreClienteAplicacao.Config.xml";
        private const string XML_DISTRIBUICAO_SERVER = "SabreServidorAplicacao.Config.xml";

        /// <summary>
        /// Created eagerly when the type is first used; the private constructor keeps this the only
        /// instance.
        /// </summary>
        private static readonly ConfiguracoesDeDistribuicao _instancia = new ConfiguracoesDeDistribuicao();
        private static readonly UtilitarioDeXML _xmlCliente = new UtilitarioDeXML(UtilitarioSistema.PastaConfiguracao, XML_DISTRIBUICAO_CLIENTE);
        private static readonly UtilitarioDeXML _xmlServer = new UtilitarioDeXML(UtilitarioSistema.PastaConfiguracao, XML_DISTRIBUICAO_SERVER);

        #endregion

        #region Construtor

        private ConfiguracoesDeDistribuicao()
        {
        }

        #endregion

        public static ConfiguracoesDeDistribuicao Instancia
        {
            get { return _instancia; }
        }

        public static UtilitarioDeXML XmlServer
        {
            get
            {
                if (_xmlServer != null && _xmlServer.XmlDoc == null)
                    _xmlServer.Carregue(XML_DISTRIBUICAO_SERVER);
                return _xmlServer;
            }
        }

        public static UtilitarioDeXML XmlCliente
        {
            get
            {
                if (_xmlCliente != null && _xmlCliente.XmlDoc == null)
                    _xmlCliente.Carregue(XML_DISTRIBUICAO_CLIENTE);
                return _xmlCliente;
            }
        }

        #region Métodos de Variáveis (Porta e URLs)

        /// <summary>
        /// Returns the port attribute text of the first channel element. CarregadorDistribuicao
        /// parses it as an integer, so the attribute must hold digits; a missing attribute gives a
        /// null node whose Value read throws.
        /// </summary>
        public string ObtenhaPorta()
        {
            var xmlNode =
                XmlServer.XmlDoc.SelectSingleNode(
                    "/configuracaoRemota/application/channels/channel/@port");
            return xmlNode.Value;
        }

        public string ObtenhaCanal()
        {
            var xmlNode =
                XmlServer.XmlDoc.SelectSingleNode(
                    "/configuracaoRemota/application/channels/channel/@ref");
            return xmlNode.Value;
        }

        public string ObtenhaUrl()
        {
            var xPath = "/configuracaoRemota/application/client/wellknown/@url";
            var xmlNode = XmlCliente.XmlDoc.SelectSingleNode(xPath);
            return xmlNode.Value;
        }

        public string ObtenhaUrl(System.Type tipo)
        {
            var xPath = "//RemoteService[@id='" + tipo.Name + "']/application/client/wellknown/@url";
            var obj = XmlCliente.XmlDoc.SelectSingleNode(xPath);
            return obj == null ? "" : obj.Value;
        }
        #endregion

    }
}
