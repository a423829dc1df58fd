/*
 * Reads single settings from the system XML properties file, with one static method per setting.
 * Each call creates a new XML utility and loads the file again, so a change to the file is picked
 * up on the next call.
 */
using JalteTia.Utilitarios;
using System.Xml;

namespace BRIREVAN.Uteis
{
    /// <summary>
    /// Reads system settings from Propriedades.BRIREVAN.xml, a path relative to the working directory.
    /// </summary>
    public class Propriedades : PropriedadesAplicacao
    {
        protected Propriedades(UtilitarioDeXML xmlConfiguracoes)
            : base(xmlConfiguracoes)
        {
        }

        public static string ObtenhaCaminhoArquivos()
        {
            UtilitarioDeXML xmlPropriedades = new UtilitarioDeXML();
            string path = "//propriedadesSistema/arquivos/patharquivo[@id='LAYOUTS']";
            xmlPropriedades.Carregue("Propriedades.BRIREVAN.xml");
            XmlNode xmlNodeLstPath = xmlPropriedades.XmlDoc.SelectSingleNode(path);
            // SelectSingleNode returns null when nothing matches the XPath, and in that case
            // reading InnerText throws a NullReferenceException.
            return xmlNodeLstPath.InnerText;
        }
        public static string ObtenhaCodigoImpressoraECF()
        {
            UtilitarioDeXML xmlPropriedades = new UtilitarioDeXML();
            string path = "//propriedadesSistema/impressoraECF/nome";
            xmlPropriedades.Carregue("Propriedades.BRIREVAN.xml");
            XmlNode xmlNodeLstPath = xmlPropriedades.XmlDoc.SelectSingleNode(path);
            // Same lookup pattern, with the same behaviour when the node is absent.
            return xmlNodeLstPath.InnerText;
        }
    }
}
