/*
 * Replaces the IDBancoDados value under propriedadesSistema/Conexao in the application's
 * properties XML in the configuration folder, then saves the file in place.
 */
using System.Xml;
using JalteTia.Utilitarios;

namespace JalteTia.Persistencia
{
    public class PropriedadeAplicacao
    {
        static string pastaConfiguracao { get { return UtilitarioSistema.PastaConfiguracao; } }

        public static void SalvarIdentificadorBancoDados(string nomeAplicacao, string identificador)
        {
            XmlDocument xml = new XmlDocument();
            // For nomeAplicacao "Vendas" the file is Propriedades.Vendas.xml inside the
            // configuration folder, which must already exist.
            xml.Load(pastaConfiguracao + string.Format(@"\Propriedades.{0}.xml", nomeAplicacao));

            XmlNode conexao = xml.SelectSingleNode("//propriedadesSistema/Conexao");

            // Only the text of the existing IDBancoDados node is replaced; its siblings and the
            // rest of the file keep their content.
            conexao.SelectSingleNode("./IDBancoDados").InnerText = identificador;

            xml.Save(pastaConfiguracao + string.Format(@"\Propriedades.{0}.xml", nomeAplicacao));
        }
    }
}
