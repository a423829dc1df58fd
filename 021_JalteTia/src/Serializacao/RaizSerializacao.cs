/*
 * Root element "raiz" that XmlSerializer handles through IXmlSerializable, wrapping one target
 * object. Writing first renders the object body into a string buffer, then writes the context,
 * then writes the buffered body raw. This puts the context ahead of the body, even though the
 * context is filled while the body is written. Reading mirrors this: it reads the context first,
 * then the object.
 */
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;

namespace JalteTia.Serializacao
{
    [XmlRoot("raiz")]
    public class RaizSerializacao
        : IXmlSerializable
    {
        /// <summary>
        /// Points to the buffer of the most recent WriteXml call and is shared by all instances.
        /// </summary>
        public static StringBuilder strBuilderStatic;

        private object _ObjetoAlvo = null;

        private RaizSerializacao()
        {
        }

        public RaizSerializacao(object ObjetoAlvo)
        {
            _ObjetoAlvo = ObjetoAlvo;
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        // Essas classes estão escritas em inglês pois elas fazem parte do Framework.

        public void ReadXml(XmlReader reader)
        {
            // IsEmptyElement must be read before Read moves past the start tag; an empty "raiz"
            // leaves ObjetoAlvo null.
            bool sair = reader.IsEmptyElement;
            reader.Read();
            if (sair) return;
            ContextoSerializacao ctxt = new ContextoSerializacao();
            ctxt.ReadXml(reader);
            _ObjetoAlvo = SerializacaoInterna.Instancia.ReadXml(ctxt, reader);
        }

        public object ObjetoAlvo
        {
            get { return _ObjetoAlvo; }
        }

        public void WriteXml(XmlWriter writer)
        {
            ContextoSerializacao ctxt = new ContextoSerializacao();
            StringBuilder strBuilder = new StringBuilder();
            strBuilderStatic = strBuilder;
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.OmitXmlDeclaration = true;
            xmlWriterSettings.Encoding = System.Text.Encoding.Unicode;


            XmlWriter xmlMemWriter = XmlWriter.Create(strBuilder, xmlWriterSettings);
            
            // The body goes to the buffer first, so every type index the context creates during
            // the write is known before the context itself is written.
            SerializacaoInterna.Instancia.WriteXml(ctxt, xmlMemWriter, _ObjetoAlvo);
            // Close flushes the inner writer into strBuilder; without it, ToString could return a
            // partial body.
            xmlMemWriter.Close();
            ctxt.WriteXml(writer);
            // WriteRaw emits the buffered XML without escaping it.
            writer.WriteRaw(strBuilder.ToString());
        }
        #endregion
    }
}
