/*
 * Stores the update-file catalog as XML at UtilitarioSistema.PathCatalogoAtualizacao and reads it
 * back. SalvarCatalogoArquivosAtualizacao writes one Arquivo element per item, keyed by an idx
 * attribute, with one child element per property. ObtenhaArquivoDoCatalogo and
 * ObtenhaCatalogoAtualizacao load that file and turn its elements into ArquivoDeAtualizacao
 * objects through ObtenhaArquivo. All methods share one static XmlDocument, which each call
 * replaces or reloads before use.
 */
using System.Collections.Generic;
using System.Xml;
using JalteTia.Persistencia.Entidades;
using System.Reflection;
using System.Globalization;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios;
using System.Linq;
using System.IO;

namespace JalteTia.Persistencia
{
    public class CatalogoArquivosAtualizacao
    {
        /// <summary>
        /// Shared by every method; each one reloads or replaces it first, so no state is carried
        /// between calls.
        /// </summary>
        private static XmlDocument xml = new XmlDocument();

        public static void SalvarCatalogoArquivosAtualizacao(IList<IArquivoDeAtualizacao> listaArquivos)
        {
            // A fresh document is built so entries from an earlier load or save do not survive
            // into the new file.
            xml = new XmlDocument();
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement documento = xml.CreateElement("Arquivos");
            xml.AppendChild(documento);

            foreach (IArquivoDeAtualizacao arquivo in listaArquivos)
            {
                XmlNode xmlArquivo = xml.CreateElement("Arquivo");

                XmlAttribute xmlAttribute = xml.CreateAttribute("idx");
                // The idx attribute holds Nome and is the key that ObtenhaArquivoDoCatalogo
                // matches on.
                xmlAttribute.InnerText = arquivo.Nome;

                xmlArquivo.Attributes.Append(xmlAttribute);

                documento.AppendChild(xmlArquivo);

                foreach (PropertyInfo propriedade in arquivo.GetType().GetProperties())
                {
                    // Only properties whose type is a public top-level type are written; types
                    // nested in another class report IsPublic false and are skipped.
                    if (propriedade.PropertyType.IsPublic)
                    {
                        XmlElement nodeUser = xml.CreateElement(propriedade.Name);
                        object valor = propriedade.GetValue(arquivo, BindingFlags.Public, null, null, CultureInfo.CurrentCulture);
                        // A null property is written as an empty element; booleans become "True"
                        // or "False", which bool.Parse in ObtenhaArquivo reads back.
                        nodeUser.InnerText = valor != null ? valor.ToString() : "";

                        xmlArquivo.AppendChild(nodeUser);
                    }
                }
            }

            xml.Save(UtilitarioSistema.PathCatalogoAtualizacao);
        }

        public static IArquivoDeAtualizacao ObtenhaArquivoDoCatalogo(string strArguivo)
        {
            string strNomeArquivo = UtilitarioSistema.PathCatalogoAtualizacao;

            xml.Load(strNomeArquivo);

            // FirstOrDefault takes the first Arquivo whose idx equals the argument exactly and
            // yields null when none does.
            XmlNode arquivoSelecionado = xml.SelectNodes("//Arquivos/Arquivo").Cast<XmlNode>()
                .FirstOrDefault(no => no.Attributes["idx"] != null && no.Attributes["idx"].InnerText == strArguivo);
            return ObtenhaArquivo(arquivoSelecionado);
        }

        public static IList<IArquivoDeAtualizacao> ObtenhaCatalogoAtualizacao()
        {
            IList<IArquivoDeAtualizacao> lista = new List<IArquivoDeAtualizacao>();

            // A missing catalog file is treated as an empty catalog rather than loaded.
            if (!File.Exists(UtilitarioSistema.PathCatalogoAtualizacao))
                return lista;

            xml.Load(UtilitarioSistema.PathCatalogoAtualizacao);

            IEnumerable<XmlNode> nosArquivos = xml.SelectNodes("Arquivos/Arquivo").Cast<XmlNode>();
            // Select is lazy; ObtenhaArquivo runs for each node only as the loop below enumerates
            // it.
            IEnumerable<IArquivoDeAtualizacao> arquivos = nosArquivos.Select(arquivo => ObtenhaArquivo(arquivo));

            foreach (IArquivoDeAtualizacao arquivo in arquivos.Cast<IArquivoDeAtualizacao>())
            {
                lista.Add(arquivo);
            }

            return lista;
        }

        private static IArquivoDeAtualizacao ObtenhaArquivo(XmlNode arquivo)
        {
            // Reads six named child elements, so an element written by the save but absent here is
            // ignored, and a missing one makes SelectSingleNode return null.
            return new ArquivoDeAtualizacao
                   {
                       Nome = arquivo.SelectSingleNode("Nome").InnerText,
                       EnderecoServidor = arquivo.SelectSingleNode("EnderecoServidor").InnerText,
                       EnderecoLocal = arquivo.SelectSingleNode("EnderecoLocal").InnerText,
                       Gac = bool.Parse(arquivo.SelectSingleNode("Gac").InnerText),
                       RegAsm = bool.Parse(arquivo.SelectSingleNode("RegAsm").InnerText),
                       RegSvr32 = bool.Parse(arquivo.SelectSingleNode("RegSvr32").InnerText)
                   };
        }
    }
}
