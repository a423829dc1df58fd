/*
 * Writes a TypeReference as an empty SABREref element whose "i" attribute is the index the
 * serialization context returns for the referenced type. One shared instance is used.
 */
using System;
using System.Xml;

namespace JalteTia.Serializacao
{
    class EstrategiaSerializacaoTypeReference: EstrategiaSerializacao
    {
        #region Padrão de projeto Singleton

        private EstrategiaSerializacaoTypeReference() { }
        public static EstrategiaSerializacaoTypeReference Instancia
        { get { return _Instancia; } }

        #endregion

        #region EstrategiaSerializacao Members

        public override void Serialize(ContextoSerializacao Contexto, XmlWriter writer, object Objeto)
        {
            // Objeto must be a TypeReference; any other object makes the cast throw
            // InvalidCastException.
            TypeReference typeRef = (TypeReference)Objeto;

            // The index comes from the context shared across the whole write, which
            // RaizSerializacao emits ahead of the body so that a reader can resolve "i".
            int pos = Contexto.CrieIndiceTipo(typeRef.Type);

            writer.WriteStartElement("SABREref");
            writer.WriteStartAttribute("i");
            writer.WriteValue(pos);
            writer.WriteEndAttribute();
            writer.WriteEndElement();
        }

        #endregion

        // 'Static' que gera o objeto único dessa classe
        private static EstrategiaSerializacaoTypeReference _Instancia = new EstrategiaSerializacaoTypeReference();
    }
}
