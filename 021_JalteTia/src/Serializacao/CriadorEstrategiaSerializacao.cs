/*
 * Chooses the strategy object that writes or reads one value in the XML format. For writing, the
 * choice follows the object's runtime type in this order: null, primitive, ISerializavel, Type,
 * then an exact table lookup, and last a lookup by generic type definition. For reading, the
 * choice follows the name of the current XML element. A single instance, built during type
 * initialization, holds both tables; the constructor fills them and afterwards they are only read.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace JalteTia.Serializacao
{
    class CriadorEstrategiaSerializacao
    {
        /// <summary>
        /// Keys must match exactly the element names the writers emit, such as "SABREgenericType"
        /// and "SABREref".
        /// </summary>
        private Dictionary<string, EstrategiaDeserializacao> _DicionarioDeserializacao;
        /// <summary>
        /// Keys are concrete types, or open generic definitions such as List&lt;&gt; that the
        /// fallback lookup in ObtenhaEstrategiaSerializacao matches.
        /// </summary>
        private Dictionary<Type, EstrategiaSerializacao> _DicionarioSerializacao;

        // Implementação do Padrão de Projeto Singleton
        private CriadorEstrategiaSerializacao()
        {
            _DicionarioDeserializacao = new Dictionary<string, EstrategiaDeserializacao>();
            _DicionarioDeserializacao["SABREnil"] = new EstrategiaDeserializacaoNulo();
            // Each name is read back as the CLR type given here; for example, "unsignedByte"
            // becomes byte.
            _DicionarioDeserializacao["string"] = new EstrategiaDeserializacaoPrimitiva(typeof(string));
            _DicionarioDeserializacao["boolean"] = new EstrategiaDeserializacaoPrimitiva(typeof(bool));
            _DicionarioDeserializacao["unsignedByte"] = new EstrategiaDeserializacaoPrimitiva(typeof(byte));
            _DicionarioDeserializacao["char"] = new EstrategiaDeserializacaoPrimitiva(typeof(char));
            _DicionarioDeserializacao["dateTime"] = new EstrategiaDeserializacaoPrimitiva(typeof(DateTime));
            _DicionarioDeserializacao["decimal"] = new EstrategiaDeserializacaoPrimitiva(typeof(decimal));
            _DicionarioDeserializacao["double"] = new EstrategiaDeserializacaoPrimitiva(typeof(double));
            _DicionarioDeserializacao["int"] = new EstrategiaDeserializacaoPrimitiva(typeof(int));
            _DicionarioDeserializacao["long"] = new EstrategiaDeserializacaoPrimitiva(typeof(long));
            _DicionarioDeserializacao["short"] = new EstrategiaDeserializacaoPrimitiva(typeof(short));
            _DicionarioDeserializacao["float"] = new EstrategiaDeserializacaoPrimitiva(typeof(float));
            _DicionarioDeserializacao["SABREtype"] = new EstrategiaDeserializacaoType();
            _DicionarioDeserializacao["SABREgenericType"] = new EstrategiaDeserializacaoTypeGeneric();
            _DicionarioDeserializacao["SABRElist"] = new EstrategiaDeserializacaoList();
            _DicionarioDeserializacao["SABREdictionary"] = new EstrategiaDeserializacaoDictionary();
            _DicionarioDeserializacao["SABREobjeto"] = new EstrategiaDeserializacaoObjeto();
            _DicionarioDeserializacao["SABREref"] = new EstrategiaDeserializacaoTypeReference();


            // string, DateTime and decimal are not IsPrimitive, so they need explicit entries to
            // reach the primitive strategy.
            _DicionarioSerializacao = new Dictionary<Type, EstrategiaSerializacao>();
            _DicionarioSerializacao[typeof(string)] = EstrategiaSerializacaoPrimitiva.Instancia;
            _DicionarioSerializacao[typeof(DateTime)] = EstrategiaSerializacaoPrimitiva.Instancia;
            _DicionarioSerializacao[typeof(decimal)] = EstrategiaSerializacaoPrimitiva.Instancia;
            _DicionarioSerializacao[typeof(System.Collections.ArrayList)] = EstrategiaSerializacaoList.Instancia;
            // The key is the open definition List<>, so any List<T> is found through
            // GetGenericTypeDefinition in the fallback lookup.
            _DicionarioSerializacao[typeof(System.Collections.Generic.List<object>).GetGenericTypeDefinition()] = EstrategiaSerializacaoList.Instancia;
            _DicionarioSerializacao[typeof(System.Collections.Hashtable)] = EstrategiaSerializacaoDictionary.Instancia;
            // The key is the open definition Dictionary<,>, so any Dictionary<TKey,TValue> is
            // found the same way.
            _DicionarioSerializacao[typeof(System.Collections.Generic.Dictionary<object, object>).GetGenericTypeDefinition()] = EstrategiaSerializacaoDictionary.Instancia;
            _DicionarioSerializacao[typeof(TypeReference)] = EstrategiaSerializacaoTypeReference.Instancia;

        }


        public static CriadorEstrategiaSerializacao Instancia
        {
            get { return _Instancia; }
        }

        public EstrategiaSerializacao ObtenhaEstrategiaSerializacao(object Objeto)
        {
            // Null is tested first because GetType on null would throw.
            if (Objeto == null) return EstrategiaSerializacaoNulo.Instancia;

            // Objetos que podem ser armazenados diretamente no XML:
            // string, int, uint, long, ulong, char, byte, bool, double, decimal, DateTime
            // short, ushort, float

            // Objetos derivados de ISerializavel

            // Listas Genéricas (List<T>), ArrayLists

            // Dicionarios Genéricos (Dictionary<TKey, TValue>) e HashTables

            Type tipo = Objeto.GetType();

            // The order matters: an ISerializavel is written by its own Serialize before the table
            // is consulted, and primitives such as int, bool and char never reach the table.
            if (tipo.IsPrimitive) return EstrategiaSerializacaoPrimitiva.Instancia;
            else if (Objeto is ISerializavel) return EstrategiaSerializacaoObjeto.Instancia;
            else if (Objeto is Type)
            {
                Type tipoObjeto = (Type)Objeto;

                // For example, typeof(List<int>) goes to the generic strategy, which writes the
                // definition plus its arguments, while typeof(string) goes to the plain type
                // strategy.
                if (tipoObjeto.IsGenericType)
                {
                    return EstrategiaSerializacaoTypeGeneric.Instancia;
                }
                else return EstrategiaSerializacaoType.Instancia;
            }
            else
            {
                EstrategiaSerializacao est;

                // Exact match first; for example, Hashtable hits directly. List<string> misses,
                // then matches List<>. A class such as X : List<int> is not itself generic, so it
                // throws.
                if (_DicionarioSerializacao.TryGetValue(tipo, out est)) { return est; }
                else if (tipo.IsGenericType && _DicionarioSerializacao.TryGetValue(tipo.GetGenericTypeDefinition(), out est))
                {
                    return est;
                } 
                else throw new ApplicationException("Esse objeto não pode ser serializado.");
            }
        }

        public EstrategiaDeserializacao ObtenhaEstrategiaDeserializacao(XmlReader reader)
        {
            EstrategiaDeserializacao est;
            // reader.Name is the name of the current node, so the caller must already have moved
            // the reader onto the element.
            if (_DicionarioDeserializacao.TryGetValue(reader.Name, out est))
            {
                return est;
            }
            else
            {
                throw new ApplicationException("Elemento desconhecido: " + reader.Name);
            }
        }

        /// <summary>
        /// Created during type initialization, so Instancia is never null when it is read.
        /// </summary>
        private static CriadorEstrategiaSerializacao _Instancia = new CriadorEstrategiaSerializacao();



    }
}
