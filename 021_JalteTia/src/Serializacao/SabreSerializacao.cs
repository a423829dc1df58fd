/*
 * IFormatter adapter that writes and reads an object graph through XmlSerializer, using a
 * RaizSerializacao root. The Stream overloads wrap the stream in an XmlReader or XmlWriter and
 * delegate to the matching XML overloads. Binder and SurrogateSelector return null and throw when
 * set. Context returns the default StreamingContext and also throws when set.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace JalteTia.Serializacao
{
    public class SabreSerializacao : IFormatter
    {
        /// <summary>
        /// Never assigned, so it always holds the default StreamingContext.
        /// </summary>
        private StreamingContext _Context;

        #region IFormatter Members

        public SerializationBinder Binder
        {
            get { return null;  }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        public StreamingContext Context
        {
            get { return _Context;  }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        public System.Runtime.Serialization.ISurrogateSelector SurrogateSelector
        {
            get { return null; }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        public object Deserialize(Stream serializationStream)
        {
            XmlReader reader = XmlReader.Create(serializationStream);
            return Deserialize(reader);
        }



        public void Serialize(Stream serializationStream, object graph)
        {
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.Encoding = System.Text.Encoding.UTF8;

            // The writer is not closed, so the caller keeps ownership of the stream.
            XmlWriter writer = XmlWriter.Create(serializationStream, xmlWriterSettings);
            Serialize(writer, graph);
            // Flush pushes the writer's buffered output into the stream; without it, the stream
            // could end up incomplete.
            writer.Flush();
        }

        #endregion
        #region Subpopulando o código do Framework

        public object Deserialize(XmlReader Reader)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(RaizSerializacao));
            // The input must have "raiz" as its root; the object rebuilt inside
            // RaizSerializacao.ReadXml is returned.
            RaizSerializacao raiz = (RaizSerializacao)xmlSerializer.Deserialize(Reader);
            return raiz.ObjetoAlvo;
        }

        public void Serialize(XmlWriter writer, object graph)
        {
            RaizSerializacao raiz = new RaizSerializacao(graph);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(RaizSerializacao));
            xmlSerializer.Serialize(writer, raiz);
        }
        #endregion
    }
}
