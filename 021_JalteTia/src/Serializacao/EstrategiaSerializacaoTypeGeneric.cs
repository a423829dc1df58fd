/*
 * Writes a generic Type as a SABREgenericType element carrying the assembly name and full name of
 * its generic definition. One child element per generic argument follows, each written through
 * SerializacaoInterna, so nested generic arguments recurse back into this strategy. One shared
 * instance is used.
 */
using System;
using System.Xml;

namespace JalteTia.Serializacao
{
    // Implementação do padrão Singleton
    class EstrategiaSerializacaoTypeGeneric : EstrategiaSerializacao
    {
        private EstrategiaSerializacaoTypeGeneric() { }

        public static EstrategiaSerializacaoTypeGeneric Instancia
        { get { return _Instancia; } }

        #region EstrategiaSerializacao Members

        public override void Serialize(ContextoSerializacao Contexto, XmlWriter writer, object Objeto)
        {
            // Objeto must be a generic Type, as chosen by CriadorEstrategiaSerializacao; otherwise
            // the cast or GetGenericTypeDefinition throws.
            Type tipo = (Type)Objeto;
            Type tipoGenerico = tipo.GetGenericTypeDefinition();

            writer.WriteStartElement("SABREgenericType");
            writer.WriteStartAttribute("assembly");
            // Only the simple assembly name is written, without version or culture.
            writer.WriteValue(tipoGenerico.Assembly.GetName().Name);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("name");
            writer.WriteValue(tipoGenerico.FullName);
            writer.WriteEndAttribute();
            // For example, Dictionary<string,int> is written with the name of Dictionary`2,
            // followed by children for string and int in order.
            Type[] tiposParametros = tipo.GetGenericArguments();
            foreach (Type t in tiposParametros)
            {
                 SerializacaoInterna.Instancia.WriteXml(Contexto, writer, t);
            }
            writer.WriteEndElement();

        }

        #endregion

        // Soemte um objeto é criado, de acordo com o padrão de design Singleton
        private static EstrategiaSerializacaoTypeGeneric _Instancia = new EstrategiaSerializacaoTypeGeneric();
    }
}
