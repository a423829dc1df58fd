/*
 * Persists the database connection catalog as XML at UtilitarioSistema.PathCatalogoBancoDados and
 * reads connections back as IBancoDados objects. SalvarCatalogoBancoDados writes one BancoDados
 * element per connection, keyed by an idx attribute, with a child element for each public-typed
 * property. The read methods load the file into a shared static XmlDocument; ObtenhaBanco builds
 * each object and DefinaBancoDadosBroker then sets its Banco from the provider.
 * ObtenhaIdentificadoresConexoes lists only the Identificador texts without building objects.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using JalteTia.Enumeradores.Persistencia;
using JalteTia.Persistencia.Entidades;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios;

namespace JalteTia.Persistencia
{
    public class CatalogoBancoDados
    {
        /// <summary>
        /// Shared by every method and reloaded or replaced on each call, so it holds no state
        /// between calls.
        /// </summary>
        private static XmlDocument xml = new XmlDocument();

        private static IBancoDados ObtenhaBanco(XmlNode banco)
        {
            // The provider is read from the file as SalvarCatalogoBancoDados writes it; an entry
            // without one is Npgsql. Banco starts as PostgreSql and DefinaBancoDadosBroker pairs it.
            return new BancoDados
                   {
                       Identificador = banco.Attributes["idx"].InnerText,
                       Descricao = banco.SelectSingleNode("Descricao").InnerText,
                       Servidor = banco.SelectSingleNode("Servidor").InnerText,
                       Porta = banco.SelectSingleNode("Porta").InnerText,
                       NomeBaseDados = banco.SelectSingleNode("NomeBaseDados").InnerText,
                       Senha = banco.SelectSingleNode("Senha").InnerText,
                       Usuario = banco.SelectSingleNode("Usuario").InnerText,
                       Metadata = banco.SelectSingleNode("Metadata").InnerText,
                       Provider = EnumeradorProvedorBancoDados.ObtenhaItem(banco.SelectSingleNode("Provider")?.InnerText) ?? EnumeradorProvedorBancoDados.Npgsql,
                       Banco = EnumeradorBaseDados.PostgreSql
                   };
        }
        /// <summary>
        /// Provider identifier 1 pairs with PostgreSql and 5 with SqlServer; any other identifier
        /// leaves the object as ObtenhaBanco built it, so Banco stays PostgreSql.
        /// </summary>
        private static void DefinaBancoDadosBroker(IBancoDados bd, EnumeradorProvedorBancoDados provedor)
        {
            switch (provedor.Identificador)
            {
                case 1:
                    bd.Provider = provedor;
                    bd.Banco = EnumeradorBaseDados.PostgreSql;
                    break;
                case 5:
                    bd.Provider = provedor;
                    bd.Banco = EnumeradorBaseDados.SqlServer;
                    break;
            }
        }

        public static IBancoDados ObtenhaConexaoBancoDados(IdentificadorDadosConexao idBancoDados)
        {
            string strNomeArquivo = UtilitarioSistema.PathCatalogoBancoDados;

            // Unlike the update-file catalog, there is no existence check here; XmlDocument.Load
            // throws when the file is missing.
            xml.Load(strNomeArquivo);


            // The identifier is turned into text so it can be compared with the idx attribute
            // string; the first matching entry wins.
            string identificador = string.Format("{0}", idBancoDados.Identificador);

            XmlNode bancoSelecionado = xml.SelectNodes("//CatalogoBaseDados/BancoDados").Cast<XmlNode>()
                .FirstOrDefault(no => no.Attributes["idx"] != null && no.Attributes["idx"].InnerText == identificador);
            IBancoDados bd = ObtenhaBanco(bancoSelecionado);

            // Pairs the database with the provider read from the file.
            DefinaBancoDadosBroker(bd, bd.Provider);

            return bd;
        }

        public static IList<IBancoDados> ObtenhaCatalogoBancoDados()
        {
            IList<IBancoDados> listaBancos = new List<IBancoDados>();
            // Loads without checking that the file exists, so a missing catalog raises an
            // exception instead of yielding an empty list.
            xml.Load(UtilitarioSistema.PathCatalogoBancoDados);

            IEnumerable<XmlNode> nosBancos = xml.SelectNodes("CatalogoBaseDados/BancoDados").Cast<XmlNode>();
            IEnumerable<IBancoDados> bancos = nosBancos.Select(banco => ObtenhaBanco(banco));

            // Each entry gets its Banco set from its provider before it is added, matching what
            // ObtenhaConexaoBancoDados does for a single entry.
            foreach (IBancoDados banco in bancos.Cast<IBancoDados>())
            {
                DefinaBancoDadosBroker(banco, banco.Provider);
                listaBancos.Add(banco);
            }

            return listaBancos;
        }

        public static void SalvarCatalogoBancoDados(IList<IBancoDados> listaBancos)
        {
            // The document is rebuilt from scratch, so the saved file holds exactly the given
            // list.
            xml = new XmlDocument();
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement documento = xml.CreateElement("CatalogoBaseDados");
            xml.AppendChild(documento);

            foreach (IBancoDados banco in listaBancos)
            {
                XmlNode nodeBancoDados = xml.CreateElement("BancoDados");

                XmlAttribute xmlAttribute = xml.CreateAttribute("idx");
                xmlAttribute.InnerText = banco.Identificador;

                nodeBancoDados.Attributes.Append(xmlAttribute);

                documento.AppendChild(nodeBancoDados);

                foreach (PropertyInfo item in banco.GetType().GetProperties())
                {
                    // Only properties whose type is a public top-level type are written; types
                    // nested in another class are skipped.
                    if (item.PropertyType.IsPublic)
                    {
                        XmlElement nodeUser = xml.CreateElement(item.Name);
                        object valor = item.GetValue(banco, BindingFlags.Public, null, null, CultureInfo.CurrentCulture);

                        // A null property is stored as an empty element, so reading it back yields
                        // an empty string, not null.
                        nodeUser.InnerText = valor != null ? valor.ToString() : "";
                        nodeBancoDados.AppendChild(nodeUser);
                    }
                }
            }

            xml.Save(UtilitarioSistema.PathCatalogoBancoDados);
        }

        public static IList<string> ObtenhaIdentificadoresConexoes()
        {
            IList<string> lista = new List<string>();
            xml.Load(UtilitarioSistema.PathCatalogoBancoDados);

            // Reads the Identificador child elements that the save writes from the Identificador
            // property, not the idx attribute, and trims surrounding whitespace.
            IEnumerable<XmlNode> nosBancos = xml.SelectNodes("CatalogoBaseDados/BancoDados/Identificador").Cast<XmlNode>();
            IEnumerable<string> identificadores = nosBancos.Select(item => item.InnerText.Trim());

            return identificadores.ToList();
        }
    }

}
