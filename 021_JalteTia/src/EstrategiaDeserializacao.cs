/*
 * Reads back the XML written by the matching serialization strategies: each class consumes one
 * SABRE element and returns the value it stands for. Containers and objects first read a type
 * reference, resolved through the shared ContextoSerializacao. They then call
 * SerializacaoInterna.Instancia.ReadXml for each nested value, so strategies recurse into one
 * another until primitives, nulls or types are reached. Each one expects the reader to be on the
 * start tag of its own element.
 */
using System;
using System.Collections;
using System.Xml;

namespace JalteTia
{
    namespace Serializacao
    {
        abstract class EstrategiaDeserializacao
        {
            protected EstrategiaDeserializacao() { }

            /// <summary>
            /// Called with the reader on the element to decode; returns the rebuilt value, which
            /// may be null.
            /// </summary>
            public abstract Object Deserialize(ContextoSerializacao Contexto, XmlReader reader);
        }

        class EstrategiaDeserializacaoNulo : EstrategiaDeserializacao
        {
            public override object Deserialize(ContextoSerializacao Contexto, XmlReader reader)
            {
                // The writer emits SABREnil with no content, so ReadStartElement alone consumes
                // the whole empty element.
                reader.ReadStartElement("SABREnil");
                return null;
            }
        }

        class EstrategiaDeserializacaoPrimitiva : EstrategiaDeserializacao
        {
            /// <summary>
            /// One XmlSerializer bound to the type given at construction; it expects the element
            /// that an XmlSerializer for that same type wrote.
            /// </summary>
            private System.Xml.Serialization.XmlSerializer _Serializador;

            public EstrategiaDeserializacaoPrimitiva(Type TipoPrimitivo)
            {
                _Serializador = new System.Xml.Serialization.XmlSerializer(TipoPrimitivo);
            }

            public override object Deserialize(ContextoSerializacao Contexto, XmlReader reader)
            {
                return _Serializador.Deserialize(reader);
            }
        }

        class EstrategiaDeserializacaoList : EstrategiaDeserializacao
        {
            public override object Deserialize(ContextoSerializacao Contexto, XmlReader reader)
            {
                reader.ReadStartElement("SABRElist");
                IList Lista;
                object Item;
                // The list's concrete type comes first, as a reference into the context's type
                // table; CreateInstance with true also allows a non-public parameterless
                // constructor.
                TypeReference Tipo = (TypeReference)SerializacaoInterna.Instancia.ReadXml(Contexto, reader);
                Lista = (IList)Activator.CreateInstance(Tipo.Type, true);
                // Each item is wrapped in an l element, and MoveToContent skips whitespace between
                // them. The loop stops at SABRElist's end tag, so an empty list yields an empty
                // instance.
                while (reader.NodeType != XmlNodeType.EndElement)
                {
                    reader.ReadStartElement("l");
                    Item = SerializacaoInterna.Instancia.ReadXml(Contexto, reader);
                    Lista.Add(Item);
                    reader.ReadEndElement();
                    reader.MoveToContent();
                }
                reader.ReadEndElement();
                return Lista;
            }
        }

        class EstrategiaDeserializacaoDictionary : EstrategiaDeserializacao
        {
            public override object Deserialize(ContextoSerializacao Contexto, XmlReader reader)
            {
                reader.ReadStartElement("SABREdictionary");
                object chave;
                object valor;
                // As with lists, the concrete dictionary type is read first and instantiated
                // through a possibly non-public parameterless constructor.
                TypeReference Tipo = (TypeReference)SerializacaoInterna.Instancia.ReadXml(Contexto, reader);
                IDictionary Dicionario = (IDictionary)Activator.CreateInstance(Tipo.Type, true);
                while (reader.NodeType != XmlNodeType.EndElement)
                {
                    // Each entry is a d element holding key and then value, in that order; because
                    // the indexer assigns, a repeated key keeps the last value read.
                    reader.ReadStartElement("d");
                    reader.ReadStartElement("key");
                    chave = SerializacaoInterna.Instancia.ReadXml(Contexto, reader);
                    reader.ReadEndElement();
                    reader.ReadStartElement("value");
                    valor = SerializacaoInterna.Instancia.ReadXml(Contexto, reader);
                    reader.ReadEndElement();
                    Dicionario[chave] = valor;
                    reader.ReadEndElement();
                    reader.MoveToContent();
                }
                reader.ReadEndElement();
                return Dicionario;
            }
        }

        class EstrategiaDeserializacaoObjeto : EstrategiaDeserializacao
        {
            public override object Deserialize(ContextoSerializacao Contexto, XmlReader reader)
            {
                reader.ReadStartElement("SABREobjeto");
                TypeReference Tipo = (TypeReference)SerializacaoInterna.Instancia.ReadXml(Contexto, reader);
                // After the type reference comes the object's field data as a nested value, read
                // back as a Hashtable and handed with the type to ObjetoSerializacao to rebuild
                // the instance.
                Hashtable Dados = (Hashtable)SerializacaoInterna.Instancia.ReadXml(Contexto, reader);
                reader.ReadEndElement();
                ObjetoSerializacao Objeto = new ObjetoSerializacao(Tipo.Type, Dados);
                object objPrincipal = Objeto.ObtenhaObjeto();
                // An object implementing IReferenciaSerializacao stands in for another one, so the
                // caller receives the object its ObtenhaObjetoReal returns.
                if (objPrincipal is IReferenciaSerializacao) return ((IReferenciaSerializacao)objPrincipal).ObtenhaObjetoReal();
                return objPrincipal;
            }
        }

        class EstrategiaDeserializacaoType : EstrategiaDeserializacao
        {
            public override object Deserialize(ContextoSerializacao Contexto, XmlReader reader)
            {
                // Attributes must be read before ReadStartElement moves the reader off the
                // element; the type is then looked up by full name in the assembly loaded by its
                // name.
                string nomeAssembly = reader.GetAttribute("assembly");
                string nomeTipo = reader.GetAttribute("name");
                reader.ReadStartElement("SABREtype");

                JalteTia.Utilitarios.UtilitarioDeIntrospeccao ii = JalteTia.Utilitarios.UtilitarioDeIntrospeccao.LoadAssembly(nomeAssembly);
                return ii.ObtenhaTipo(nomeTipo);
            }
        }

        class EstrategiaDeserializacaoTypeGeneric : EstrategiaDeserializacao
        {
            public override object Deserialize(ContextoSerializacao Contexto, XmlReader reader)
            {
                System.Collections.Generic.List<Type> _parametros = new System.Collections.Generic.List<Type>();
                string assemblyName = reader.GetAttribute("assembly");
                string tipoName = reader.GetAttribute("name");

                reader.ReadStartElement("SABREgenericType");

                // At least one parameter element must follow. Each is read recursively as a Type,
                // so parameters may themselves be generic; for example, parameters Int32 and
                // String applied to Dictionary`2 give Dictionary<Int32, String>.
                if (reader.NodeType != XmlNodeType.Element)
                {
                    throw new ApplicationException("Os parâmetros genéricos do tipo " + tipoName + " não foram encontrados.");
                }

                while (reader.NodeType != XmlNodeType.EndElement)
                {
                    Type tipoParam = (Type)SerializacaoInterna.Instancia.ReadXml(Contexto, reader);
                    _parametros.Add(tipoParam);
                    reader.MoveToContent();
                }

                reader.ReadEndElement();

                JalteTia.Utilitarios.UtilitarioDeIntrospeccao ii = JalteTia.Utilitarios.UtilitarioDeIntrospeccao.LoadAssembly(assemblyName);
                Type tipoGenerico = ii.ObtenhaTipo(tipoName);
                return tipoGenerico.MakeGenericType(_parametros.ToArray());
            }
        }

        class EstrategiaDeserializacaoTypeReference : EstrategiaDeserializacao
        {
            public override object Deserialize(ContextoSerializacao Contexto, XmlReader reader)
            {
                // The i attribute holds the index given by ContextoSerializacao. A missing or
                // non-numeric value makes Int32.Parse throw, and an unknown index makes
                // ObtenhaTipo throw.
                Int32 i = Int32.Parse(reader.GetAttribute("i"));
                Type tipo = Contexto.ObtenhaTipo(i);
                reader.ReadStartElement("SABREref");
                reader.MoveToContent();
                return new TypeReference(tipo);
            }
        }
    }
}
