/*
 * Keeps a two-way table between types and small integer indexes for one serialization run, so that
 * type references can be written as numbers and turned back into types when read. CrieIndiceTipo
 * hands out the indexes and ObtenhaTipo resolves them. WriteXml and ReadXml store the
 * index-to-type table itself inside a SABREtypeContext element through SerializacaoInterna.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace JalteTia
{
    namespace Serializacao
    {
        class ContextoSerializacao: IXmlSerializable
        {
            /// <summary>
            /// Guards only the reservation of the next index in CrieIndiceTipo.
            /// </summary>
            private Object ObjLock = new Object();

            /// <summary>
            /// Index-to-type map; _DicionarioPorTipo holds the reverse lookup and is written
            /// alongside it.
            /// </summary>
            private Dictionary<Int32, Type> _DicionarioPorIndice;
            private Dictionary<Type, Int32> _DicionarioPorTipo;
            private Int32 _ProximoIndice;

            public ContextoSerializacao()
            {
                _DicionarioPorIndice = new Dictionary<Int32, Type>();
                _DicionarioPorTipo = new Dictionary<Type, Int32>();

                Type tipoDicionario = typeof(Dictionary<Int32, Type>);

                // Index 0 is reserved for the table's own type, so a reference with index 0
                // resolves in ObtenhaTipo while ReadXml is still reading the table, before any
                // other entry is known.
                _DicionarioPorIndice[0] = tipoDicionario;
                _DicionarioPorTipo[tipoDicionario] = 0;

                _ProximoIndice = 1;
            }

            /// <summary>
            /// Returns the index already given to Tipo, or reserves the next one. In a new context
            /// the first unseen type gets 1 and the next gets 2, and asking again for the first
            /// returns 1. A null type throws ApplicationException.
            /// </summary>
            public Int32 CrieIndiceTipo(Type Tipo)
            {
                if (Tipo == null)
                {
                    throw new ApplicationException("O Tipo não pode ser nulo no contexto de serialização.");
                }

                Int32 indiceExistente;

                if (_DicionarioPorTipo.TryGetValue(Tipo, out indiceExistente))
                {
                    return indiceExistente;
                }
                else
                {
                    lock (ObjLock)
                    {
                        indiceExistente = _ProximoIndice;
                        _ProximoIndice++;
                    }
                    _DicionarioPorTipo[Tipo] = indiceExistente;
                    _DicionarioPorIndice[indiceExistente] = Tipo;
                    return indiceExistente;
                }
            }

            /// <summary>
            /// Throws ApplicationException rather than returning null when the index is not in the
            /// table.
            /// </summary>
            public Type ObtenhaTipo(Int32 Indice)
            {
                Type tipoExistente;
                if (_DicionarioPorIndice.TryGetValue(Indice, out tipoExistente))
                {
                    return tipoExistente;
                }
                else
                    throw new ApplicationException("O tipo com indice " + Indice.ToString() + " não foi encontrado no contexto atual de serialização.");
            }

            #region IXmlSerializable Membros

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(System.Xml.XmlReader reader)
            {
                reader.ReadStartElement("SABREtypeContext");
                // Replaces the index table with the one read from the stream, then rebuilds the
                // type-to-index lookup from its entries.
                _DicionarioPorIndice = (Dictionary<Int32, Type>)SerializacaoInterna.Instancia.ReadXml(this, reader);
                foreach (KeyValuePair<int, System.Type> item in _DicionarioPorIndice)
                {
                    _DicionarioPorTipo[item.Value] = item.Key;
                }
                reader.ReadEndElement();
            }

            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteStartElement("SABREtypeContext");
                SerializacaoInterna.Instancia.WriteXml(this, writer, _DicionarioPorIndice);
                writer.WriteEndElement();
            }

            #endregion
        }
    }
}
