/*
 * Dispatches one value to its read or write strategy from CriadorEstrategiaSerializacao.
 * Strategies call back into it for nested values, such as generic type arguments, so the same
 * context travels through the recursion.
 */
using System.Xml;

namespace JalteTia.Serializacao
{
    class SerializacaoInterna
    {
        // Implementação do padrão de projeto Singleton
        private SerializacaoInterna()
        {
        }

        public static SerializacaoInterna Instancia
        {
            get { return _Instancia; }
        }

        public object ReadXml(ContextoSerializacao Contexto, XmlReader reader)
        {
            // MoveToContent skips whitespace, comments and declarations, so reader.Name is the
            // element name used for the strategy lookup.
            reader.MoveToContent();
            EstrategiaDeserializacao est = CriadorEstrategiaSerializacao.Instancia.ObtenhaEstrategiaDeserializacao(reader);

            return est.Deserialize(Contexto, reader);
        }

        public void WriteXml(ContextoSerializacao Contexto, XmlWriter writer, object Objeto)
        {
            EstrategiaSerializacao est = CriadorEstrategiaSerializacao.Instancia.ObtenhaEstrategiaSerializacao(Objeto);
            est.Serialize(Contexto, writer, Objeto);
        }

        private static SerializacaoInterna _Instancia = new SerializacaoInterna();
    }
}
