// Stand-in for DFe.Utils.FuncoesXml and DFe.Utils.Reflexao of the Zeus DFe library: the document
// classes written to and read from the layout's XML (no empty tags, no nil groups), and the copy of
// a configuration's properties.
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DFe.Utils
{
    public static class FuncoesXml
    {
        private const string XmlSchemaInstance = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// The object's XML in its root's namespace, without the xsi/xsd declarations. Groups left
        /// null and tags left empty are dropped, as the layouts forbid empty tags.
        /// </summary>
        public static string ClasseParaXmlString<T>(T objeto)
        {
            var serializador = new XmlSerializer(objeto.GetType());
            var raiz = (XmlRootAttribute)objeto.GetType().GetCustomAttributes(typeof(XmlRootAttribute), false).FirstOrDefault();
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", raiz == null ? "" : raiz.Namespace ?? "");

            var texto = new StringBuilder();
            using (var escritor = XmlWriter.Create(texto, new XmlWriterSettings { OmitXmlDeclaration = true, Encoding = Encoding.UTF8 }))
                serializador.Serialize(escritor, objeto, namespaces);

            var documento = new XmlDocument();
            documento.LoadXml(texto.ToString());
            RemovaVazios(documento.DocumentElement);
            return documento.OuterXml;
        }

        private static void RemovaVazios(XmlElement elemento)
        {
            foreach (var filho in elemento.ChildNodes.OfType<XmlElement>().ToList())
            {
                if (filho.NamespaceURI == "http://www.w3.org/2000/09/xmldsig#")
                    continue;
                RemovaVazios(filho);
                var nulo = filho.GetAttribute("nil", XmlSchemaInstance) == "true";
                if (nulo || (!filho.HasChildNodes && !filho.HasAttributes))
                    elemento.RemoveChild(filho);
            }
            elemento.RemoveAttribute("xmlns:xsi");
        }

        /// <summary>
        /// The callers name Windows paths (C:\...); elsewhere their backslashes separate folders too.
        /// </summary>
        public static string Caminho(string arquivo)
        {
            return arquivo.Replace('\\', Path.DirectorySeparatorChar);
        }

        public static T XmlStringParaClasse<T>(string xml) where T : class
        {
            var serializador = new XmlSerializer(typeof(T));
            using (var leitor = new StringReader(xml))
                return (T)serializador.Deserialize(leitor);
        }

        public static T ArquivoXmlParaClasse<T>(string arquivo) where T : class
        {
            arquivo = Caminho(arquivo);
            if (!File.Exists(arquivo))
                throw new FileNotFoundException("Arquivo " + arquivo + " não encontrado!", arquivo);
            return XmlStringParaClasse<T>(File.ReadAllText(arquivo, Encoding.UTF8));
        }

        public static void SalvarStringXmlParaArquivoXml(string xml, string arquivo)
        {
            arquivo = Caminho(arquivo);
            var pasta = Path.GetDirectoryName(arquivo);
            if (!string.IsNullOrEmpty(pasta) && !Directory.Exists(pasta))
                Directory.CreateDirectory(pasta);
            File.WriteAllText(arquivo, xml, new UTF8Encoding(false));
        }
    }

    public static class Reflexao
    {
        /// <summary>Copies every readable and writable public property of origem into destino.</summary>
        public static void CopiarPropriedades(object origem, object destino)
        {
            if (origem == null || destino == null || ReferenceEquals(origem, destino))
                return;
            foreach (var propriedade in origem.GetType().GetProperties())
            {
                if (propriedade.CanRead && propriedade.CanWrite && propriedade.GetIndexParameters().Length == 0
                    && propriedade.DeclaringType.IsInstanceOfType(destino))
                    propriedade.SetValue(destino, propriedade.GetValue(origem, null), null);
            }
        }
    }
}
