/*
 * Writes object graphs as nested SABRE elements, with one strategy class per kind of value: null,
 * XmlSerializer-handled primitives, lists, dictionaries, ISerializavel objects and Type values.
 * Each strategy is a single shared instance reached through Instancia. Nested values, type
 * references included, are passed back to SerializacaoInterna.Instancia.WriteXml with the shared
 * ContextoSerializacao, and that call picks the strategy for them. The element layout here must
 * match what the deserialization strategies read, including element names and order.
 */
using System;
using System.Collections.Generic;
using System.Xml;


namespace JalteTia
{
    namespace Serializacao
    {
        abstract class EstrategiaSerializacao
        {
            protected EstrategiaSerializacao() { }

            /// <summary>
            /// Writes Objeto as one element at the writer's current position, using Contexto for
            /// any type references it needs.
            /// </summary>
            public abstract void Serialize(ContextoSerializacao Contexto, XmlWriter writer, Object Objeto);
        }

        class EstrategiaSerializacaoNulo : EstrategiaSerializacao
        {
            private EstrategiaSerializacaoNulo() { }

            public static EstrategiaSerializacaoNulo Instancia
            {
                get { return _Instancia; }
            }

            private static EstrategiaSerializacaoNulo _Instancia = new EstrategiaSerializacaoNulo();

            public override void Serialize(ContextoSerializacao Contexto, XmlWriter writer, object Objeto)
            {
                // No content is written, so the writer closes it as an empty element that the
                // reader consumes with ReadStartElement alone.
                writer.WriteStartElement("SABREnil");
                writer.WriteEndElement();
            }
        }

        class EstrategiaSerializacaoPrimitiva : EstrategiaSerializacao
        {
            /// <summary>
            /// XmlSerializer instances cached per runtime type, so this shared instance builds each
            /// type's serializer once.
            /// </summary>
            Dictionary<Type, System.Xml.Serialization.XmlSerializer> _SerializadoresPrimitivos = new Dictionary<Type, System.Xml.Serialization.XmlSerializer>();

            private EstrategiaSerializacaoPrimitiva() { }

            public static EstrategiaSerializacaoPrimitiva Instancia
            {
                get { return _Instancia; }
            }

            private static EstrategiaSerializacaoPrimitiva _Instancia = new EstrategiaSerializacaoPrimitiva();

            public override void Serialize(ContextoSerializacao Contexto, XmlWriter writer, object Objeto)
            {
                System.Xml.Serialization.XmlSerializer serializador;
                // The runtime type, not a declared one, picks the serializer: a boxed Int32 and a
                // String get separate cached entries.
                Type TipoPrimitivo = Objeto.GetType();
                if (!_SerializadoresPrimitivos.TryGetValue(TipoPrimitivo, out serializador))
                {
                    serializador = new System.Xml.Serialization.XmlSerializer(TipoPrimitivo);
                    _SerializadoresPrimitivos[TipoPrimitivo] = serializador;
                }
                serializador.Serialize(writer, Objeto);
            }
        }

        class EstrategiaSerializacaoList : EstrategiaSerializacao
        {
            private EstrategiaSerializacaoList() { }

            public static EstrategiaSerializacaoList Instancia
            {
                get { return _Instancia; }
            }

            private static EstrategiaSerializacaoList _Instancia = new EstrategiaSerializacaoList();

            public override void Serialize(ContextoSerializacao Contexto, XmlWriter writer, Object Objeto)
            {
                writer.WriteStartElement("SABRElist");
                // The concrete list type goes first so the reader can create the same collection
                // before adding items. The object is then walked as any IEnumerable, with each
                // item in its own l element.
                TypeReference Tipo = new TypeReference(Objeto.GetType());
                SerializacaoInterna.Instancia.WriteXml(Contexto, writer, Tipo);
                foreach (Object item in (System.Collections.IEnumerable)Objeto)
                {
                    writer.WriteStartElement("l");
                    SerializacaoInterna.Instancia.WriteXml(Contexto, writer, item);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        class EstrategiaSerializacaoDictionary : EstrategiaSerializacao
        {
            private EstrategiaSerializacaoDictionary() { }

            public static EstrategiaSerializacaoDictionary Instancia
            {
                get { return _Instancia; }
            }

            private static EstrategiaSerializacaoDictionary _Instancia = new EstrategiaSerializacaoDictionary();

            public override void Serialize(ContextoSerializacao Contexto, XmlWriter writer, Object Objeto)
            {
                // The cast fails with InvalidCastException for an object that is not an
                // IDictionary.
                System.Collections.IDictionary Dicionario = (System.Collections.IDictionary)Objeto;
                writer.WriteStartElement("SABREdictionary");
                TypeReference Tipo = new TypeReference(Objeto.GetType());
                SerializacaoInterna.Instancia.WriteXml(Contexto, writer, Tipo);
                foreach (System.Collections.DictionaryEntry entry in Dicionario)
                {
                    SerializeEntry(Contexto, writer, entry);
                }
                writer.WriteEndElement();
            }

            /// <summary>
            /// Writes one entry as a d element with key before value, the order the dictionary
            /// reader expects.
            /// </summary>
            private void SerializeEntry(ContextoSerializacao Contexto, System.Xml.XmlWriter writer, System.Collections.DictionaryEntry Entry)
            {
                writer.WriteStartElement("d");
                writer.WriteStartElement("key");
                SerializacaoInterna.Instancia.WriteXml(Contexto, writer, Entry.Key);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                SerializacaoInterna.Instancia.WriteXml(Contexto, writer, Entry.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }

        class EstrategiaSerializacaoObjeto : EstrategiaSerializacao
        {
            private EstrategiaSerializacaoObjeto() { }

            public static EstrategiaSerializacaoObjeto Instancia
            {
                get { return _Instancia; }
            }

            private static EstrategiaSerializacaoObjeto _Instancia = new EstrategiaSerializacaoObjeto();

            public override void Serialize(ContextoSerializacao Contexto, XmlWriter writer, object Objeto)
            {
                // The cast requires ISerializavel. ObjetoSerializacao supplies both the type to
                // record and the field data, and they are written in that order.
                ObjetoSerializacao Objs = new ObjetoSerializacao((ISerializavel)Objeto);
                TypeReference ReferenciaDeTipo = new TypeReference(Objs.TargetType);
                writer.WriteStartElement("SABREobjeto");
                SerializacaoInterna.Instancia.WriteXml(Contexto, writer, ReferenciaDeTipo);
                SerializacaoInterna.Instancia.WriteXml(Contexto, writer, Objs.ObtenhaDicionario());
                writer.WriteEndElement();
            }
        }

        class EstrategiaSerializacaoType : EstrategiaSerializacao
        {
            private EstrategiaSerializacaoType() { }

            public static EstrategiaSerializacaoType Instancia
            {
                get { return _Instancia; }
            }

            private static EstrategiaSerializacaoType _Instancia = new EstrategiaSerializacaoType();

            public override void Serialize(ContextoSerializacao Contexto, XmlWriter writer, object Objeto)
            {
                // Only the assembly's simple name and the type's full name are written, as
                // attributes of an empty SABREtype element. The reader loads the assembly by that
                // name and looks the type up again.
                Type TargetType = (Type)Objeto;

                writer.WriteStartElement("SABREtype");
                writer.WriteStartAttribute("assembly");
                writer.WriteValue(TargetType.Assembly.GetName().Name);
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("name");
                writer.WriteValue(TargetType.FullName);
                writer.WriteEndAttribute();
                writer.WriteEndElement();
            }
        }
    }
}
