/*
 * Helpers for turning selections and text fields into query pieces and typed values. MontaConsulta
 * reads one property from each selected object by reflection and renders a WHERE fragment whose
 * form depends on the filter type. The static converters replace empty text with a fixed default
 * before converting it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using System.Collections;

namespace GalraRex.FachadaPersistencia.Uteis
{
    public class UtilitarioMapeador
    {
        /// <summary>
        /// Reads the named property from the object's runtime type by reflection; a null target
        /// throws.
        /// </summary>
        private Object ExecutePropriedade(Object target, String nomePropriedade)
        {
            return target.GetType().InvokeMember(nomePropriedade, System.Reflection.BindingFlags.GetProperty, Type.DefaultBinder, target, null);
        }

        private static String TrateAspas(String valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Monta clausulas where de acordo com a seleção.
        /// 
        /// Por Seleção - trata a coleção de objetos a serem selecionados monta uma clausula in
        /// Inicial Final - trata uma coleção de 2 objetos, onde sera montada uma clausula between. No caso a primeira posição representa a inicial e a segunda a final 
        /// </summary>
        public string MontaConsulta(String atributoBd, EFiltrosPesquisa tipoSelecao, IList listaItens, String propriedade)
        {
            StringBuilder condicao = new StringBuilder();

            // A null list yields an empty string, so the caller gets no condition at all.
            if (listaItens != null)
            {
                // InicialFinal needs exactly two items. With any other count, no later branch
                // matches it, and it falls to the final else, which compares the column with the
                // text '0'.
                if (tipoSelecao.Equals(EFiltrosPesquisa.InicialFinal)
                    && listaItens.Count == 2)
                {

                    // Every value is quoted as a string whatever its type, and a null property
                    // value becomes ''. Example: codes 10 and 20 on codigo give codigo BETWEEN
                    // '10' AND '20'.
                    condicao.Append(atributoBd + " BETWEEN '" + TrateAspas(this.ExecutePropriedade(listaItens[0], propriedade)?.ToString()) + "' AND '" + TrateAspas(this.ExecutePropriedade(listaItens[1], propriedade)?.ToString()) + "'");
                }
                else
                    if (tipoSelecao.Equals(EFiltrosPesquisa.PorSelecao))
                    {
                        // The first item opens the IN list and each later item adds a comma, so
                        // codes 5 and 7 give codigo IN ('5','7').
                        for (int i = 0; i < listaItens.Count; i++)
                        {
                            String prefixo;
                            if (i > 0)
                                prefixo = ",";
                            else
                                prefixo = atributoBd + " IN (";

                            condicao.Append(prefixo + "'" + TrateAspas(this.ExecutePropriedade(listaItens[i], propriedade)?.ToString()) + "'");
                        }
                        condicao.Append(")");
                    }
                    else
                        if (tipoSelecao.Equals(EFiltrosPesquisa.Omitir))
                        {
                            // Built the same way as PorSelecao but with NOT IN, so the listed
                            // values are excluded.
                            for (int i = 0; i < listaItens.Count; i++)
                            {
                                String prefixo;
                                if (i > 0)
                                    prefixo = ",";
                                else
                                    prefixo = atributoBd + " NOT IN (";

                                condicao.Append(prefixo + "'" + TrateAspas(this.ExecutePropriedade(listaItens[i], propriedade)?.ToString()) + "'");
                            }
                            condicao.Append(")");
                        }
                        else
                            condicao.Append(atributoBd + " >= '0' ");

            }
            return condicao.ToString();

        }

        /// <summary>
        /// Null or empty text converts to 0. Other text goes to Convert.ToInt32, which throws on
        /// non-numeric or out-of-range input.
        /// </summary>
        public static int ConverterValorParaInteiro(String valor)
        {
            if (String.IsNullOrEmpty(valor))
            {
                valor = "0";
            }
            return Convert.ToInt32(valor);
        }

        public static long ConverterValorParaLong(String valor)
        {
            if (String.IsNullOrEmpty(valor))
            {
                valor = "0";
            }
            return Convert.ToInt64(valor);
        }

        /// <summary>
        /// Empty text falls back to the string "0.00", which is then converted like any other
        /// input, using the current culture.
        /// </summary>
        public static double ConverterValorParaDouble(String valor)
        {
            if (String.IsNullOrEmpty(valor))
            {
                valor = "0.00";
            }
            return Convert.ToDouble(valor);
        }

        /// <summary>
        /// Empty text falls back to a fixed default date instead of throwing.
        /// </summary>
        public static DateTime ConverterValorParaData(String valor)
        {
            if (String.IsNullOrEmpty(valor))
            {
                valor = "2000-01-01";
            }
            return Convert.ToDateTime(valor);
        }

    }
}
