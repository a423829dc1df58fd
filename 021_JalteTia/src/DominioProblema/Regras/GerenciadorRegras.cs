/*
 * Maps business types to rule classes found through ObjetoRegraAttribute and validates objects by
 * creating a new rule instance, handing it the object, and reading its boolean properties.
 * CarregueDicionarioDeRegras must run before any lookup, because the static dictionary is only
 * created there. Validation either throws on the first false property, checks only named
 * properties, or collects every boolean result into a dictionary without throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using JalteTia.Anotadores.DominioProblema;
using JalteTia.DominioProblema.Interfaces;
using JalteTia.Excecoes;

namespace JalteTia.DominioProblema.Regras
{

    public class GerenciadorRegras
    {
        /// <summary>
        /// Keyed by the full name of the attribute's target type, with the rule class as the value.
        /// It is shared by every caller.
        /// </summary>
        private static Dictionary<string, Type>dicionarioDeRegras;

        
        /// <summary>
        /// Each call adds to the existing entries instead of replacing them. Two rule classes that
        /// target the same type make Dictionary.Add throw ArgumentException.
        /// </summary>
        internal static void CarregueDicionarioDeRegras(ICollection<Type> ListaImplementacoes)
        {
            if (dicionarioDeRegras == null)
                dicionarioDeRegras = new Dictionary<string, Type>();
            foreach (Type implementacao in ListaImplementacoes)
            {
                object[] objetoRegra = implementacao.GetCustomAttributes(typeof(ObjetoRegraAttribute), false);
                foreach (ObjetoRegraAttribute atributoObjetoRegra in objetoRegra)
                {
                    // A type that carries the attribute but lacks IObjetoRegra stops the whole
                    // load. Entries already added stay in the dictionary.
                    if (implementacao.GetInterface(typeof(IObjetoRegra).FullName) == null)
                    {
                        string strMensagemErro = string.Format("O tipo {0} deve implementar a interface {1}", implementacao.FullName, typeof(IObjetoRegra).FullName);
                        throw new ApplicationException(strMensagemErro);
                    }
                    // Alvo is cast to Type, so an attribute whose target is not a Type throws
                    // InvalidCastException here.
                    dicionarioDeRegras.Add(((Type)atributoObjetoRegra.Alvo).FullName, implementacao);
                }                              
            }
        }

        /// <summary>
        /// The lookup uses the object's exact runtime type. A subclass of a registered type finds
        /// no rule and gets null.
        /// </summary>
        public static object ObtenhaObjetoDeRegra(object Objeto)
        {
            if(dicionarioDeRegras.ContainsKey(Objeto.GetType().FullName))
            {
               // A fresh rule instance is created on every call, so the rule class needs a public
               // parameterless constructor and no state carries over between validations.
               return Activator.CreateInstance(dicionarioDeRegras[Objeto.GetType().FullName]);
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Same lookup as above, starting from a Type instead of an instance.
        /// </summary>
        public static object ObtenhaObjetoDeRegra(Type tipoObjeto)
        {
            if (dicionarioDeRegras.ContainsKey(tipoObjeto.FullName))
            {
                return Activator.CreateInstance(dicionarioDeRegras[tipoObjeto.FullName]);
            }
            else
            {
                return null;
            }

        }

        public static void ApliqueRegra(object Objeto)
        {
            // Objects with no registered rule pass without any check.
            object Regra = ObtenhaObjetoDeRegra(Objeto);
            if (Regra != null)
            {
                ((IObjetoRegra)Regra).RecebaObjetoNegocio(Objeto);             
                // Every public boolean property of the rule must be true. The first false one
                // throws, and its inconsistency index comes from the rule object.
                foreach (PropertyInfo propriedadeRegra in ObtenhaPropriedadesBooleanas(Regra))
                {
                    bool regra = (bool)propriedadeRegra.GetValue(Regra,null);
                    if (!regra)
                        throw new AplicacaoException(((IObjetoRegra)Regra).ObtenhaIndiceInconsistencia(), "Objeto de Negócio Inconsistente");
                }
            }
        }
        
        /// <summary>
        /// Método sobrecarregado para o caso de se querer aplicar alguma 
        /// propriedade de regra em específico. Esse método realiza uma 
        /// checagem para verificar se a propriedade informada 
        /// existe no objeto de regra.
        /// </summary>
        ///<param name="Objeto">Objeto de negócio que será validado.</param>
        ///<param name="ConjuntoDeRegras">Coleção de 
        /// string que representa o nome das 
        /// propriedades de regras que se quer validar.</param>        
        public static void ApliqueRegra(object Objeto, ICollection ConjuntoDeRegras)
        {
            object Regra = ObtenhaObjetoDeRegra(Objeto);
            if (Regra != null)
            {
                ((IObjetoRegra)Regra).RecebaObjetoNegocio(Objeto);

                // Each entry is turned into a property name with ToString. Names are matched
                // case-sensitively by GetProperty.
                IEnumerator propsEnumerator = ConjuntoDeRegras.GetEnumerator();
                while (propsEnumerator.MoveNext())
                {
                    // A named property must exist and hold a bool. A non-bool property makes the
                    // unboxing cast throw InvalidCastException.
                    PropertyInfo propriedade = Regra.GetType().GetProperty(propsEnumerator.Current.ToString());
                    if (propriedade != null)
                    {
                        bool bRegra = (bool) propriedade.GetValue(Regra, null);
                        if (!bRegra)
                            throw new AplicacaoException(((IObjetoRegra)Regra).ObtenhaIndiceInconsistencia(), "Objeto de Negócio Inconsistente. Propriedade Inconsistente: " + propriedade.Name);
                    }
                    else
                        throw new ApplicationException("A propriedade a ser validada " + propsEnumerator.Current.ToString() + " não existe no objeto de regra " + Regra.GetType().Name);
                }
            }

        }

        /// <summary>
        /// Devolve dentro de um Dicionário qual foi o resultado das regras aplicada no objeto 
        /// de negócio.
        /// </summary>
        /// <param name="Objeto">Objeto de negócio que terá suas regras aplicadas e será devolvido o
        /// resultado.</param>
        public static IDictionary<string, bool> ObtenhaResultadoDasRegras(object Objeto)
        {
            // An object without a rule returns an empty dictionary rather than null.
            IDictionary<string, bool> retorno = new Dictionary<string, bool>();
            object Regra = ObtenhaObjetoDeRegra(Objeto);
            if (Regra != null)
            {
                ((IObjetoRegra)Regra).RecebaObjetoNegocio(Objeto);   
                foreach (PropertyInfo propriedadeRegra in ObtenhaPropriedadesBooleanas(Regra))
                {
                    bool regra = (bool)propriedadeRegra.GetValue(Regra,null);
                    // Keys are the property names. Because the indexer assigns, a repeated name
                    // overwrites instead of throwing.
                    retorno[(propriedadeRegra.Name)] = regra;
                }
            }
            return retorno;
        }

        private static List<PropertyInfo> ObtenhaPropriedadesBooleanas(object Objeto)
        {
            // GetProperties without flags returns public instance and static properties.
            List<PropertyInfo> Propriedades = new List<PropertyInfo>(Objeto.GetType().GetProperties());
            return Propriedades.FindAll(EhPropriedadeBooleana);
        }

        private static bool EhPropriedadeBooleana(PropertyInfo propriedade)
        {
            // The match is by the type's short name, so bool? (named Nullable`1) is left out.
            return propriedade.PropertyType.Name.Equals("Boolean");
        }

    }

}
