/*
 * Base for provider settings that round-trip through an ObjetoSerializacao dictionary by
 * reflection. Serialize writes each property marked with AtributoDefinicaoDePropriedade under the
 * property's name. The dictionary constructor reads every key back and assigns it to the
 * same-named property of the concrete subclass, so keys and property names must match exactly.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using JalteTia.Anotadores.Email;
using JalteTia.Serializacao;

namespace JalteTia.Utilitarios.Email
{
    [Serializable]
    public abstract class Configuracao : ISerializavel
    {
        /// <summary>
        /// Keeps public properties that carry an attribute whose runtime type is exactly
        /// AtributoDefinicaoDePropriedade; attributes of derived types do not qualify. The break
        /// keeps a property from being added twice when it has several such attributes.
        /// </summary>
        public IList<PropertyInfo> obtemPropriedades()
        {
            IList<PropertyInfo> lista = new List<PropertyInfo>();
            foreach (PropertyInfo p in GetType().GetProperties())
            {
                object[] atributos = p.GetCustomAttributes(typeof (AtributoDefinicaoDePropriedade), true);
                foreach (object att in atributos)
                {
                    if (att.GetType() == typeof (AtributoDefinicaoDePropriedade))
                    {
                        lista.Add(p);
                        break;
                    }
                }
            }
            return lista;
        }

        protected Configuracao()
        {
        }

        protected Configuracao(ObjetoSerializacao Dicionario)
        {
            object obj;
            foreach (string key in Dicionario.ObtenhaDicionario().Keys)
            {
                obj = Dicionario.Get(key);
                try
                {
                    // Sets the property named by the key on the runtime subclass, public or not.
                    // An unknown key or a value of the wrong type ends in an ApplicationException
                    // naming the key, which stops the remaining keys from being applied.
                    GetType().InvokeMember(key,
                                           BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public |
                                           BindingFlags.NonPublic | BindingFlags.SetProperty,
                                           null, this, new object[] {obj});
                }
                catch (Exception)
                {
                    throw new ApplicationException("Configuração de e-mail: Não foi possível ajustar a propriedade " + key + ".");
                }
            }            
        }

        public void Serialize(ObjetoSerializacao Dicionario)
        {
            object obj;
            foreach (PropertyInfo pi in obtemPropriedades())
            {
                obj = pi.GetValue(this, null);
                try
                {
                    // Null values go through the ISerializavel overload so that the call can be
                    // bound without a runtime type.
                    if(obj == null)
                    {
                        Dicionario.Add(pi.Name, (ISerializavel)null);
                    }else
                    {
                        // The late-bound Add picks the dictionary overload that matches the
                        // value's runtime type. If no overload fits, the failure is rewrapped
                        // below with that type's name.
                        Dicionario.GetType().InvokeMember("Add", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, Dicionario, new object[] {pi.Name, obj});
                    }
                }
                catch (Exception ex)
                {
                    if (obj != null)
                    {
                        throw
                            new ApplicationException("Configuração de e-mail: O tipo " + obj.GetType() +
                                                     " não pode ser serializado diretamente.", ex);
                    }
                    throw ex;
                }
            }
        }
    }
}
