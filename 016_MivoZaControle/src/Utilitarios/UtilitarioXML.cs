/*
 * Extension that serializes any object with XmlSerializer into an indented XML string without an
 * XML declaration. It is meant for the SOAP envelope types, binding the soapenv and sch prefixes
 * to the envelope and registration schema namespaces.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

namespace MivoZa.Controle.Utilitarios
{
    public static class UtilitarioXML
    {
        /// <summary>
        /// When removeNamespaces is true, the prefix map is passed, so elements in those namespaces
        /// use soapenv and sch. When false, the serializer picks its default prefixes.
        /// </summary>
        public static string EscreveSoapBoletoOnlineBB<T>(this T item, bool removeNamespaces = true)
        {
            object locker = new object();

            XmlSerializerNamespaces xmlNamespaces = new XmlSerializerNamespaces();
            xmlNamespaces.Add("soapenv", "http://schemas.xmlsoap.org/soap/envelope/");
            xmlNamespaces.Add("sch", "http://www.tibco.com/schemas/bws_registro_cbr/Recursos/XSD/Schema.xsd");

            // The serializer is built from the static type T, not from the runtime type of item.
            var serializer = new XmlSerializer(typeof(T));
            var settings = new XmlWriterSettings();
            settings.Indent = true;
            // The output begins directly at the root element with no declaration line.
            settings.OmitXmlDeclaration = true;

            lock (locker)
            {
                var builder = new StringBuilder();
                using (var writer = new StringWriter(builder))
                {
                    using (var xmlWriter = XmlWriter.Create(writer, settings))
                    {
                        if (removeNamespaces)
                        {
                            serializer.Serialize(xmlWriter, item, xmlNamespaces);
                        }
                        else
                            serializer.Serialize(xmlWriter, item);

                        return builder.ToString();
                    }
                }
            }
        }
    }
}
