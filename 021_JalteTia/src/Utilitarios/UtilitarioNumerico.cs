/*
 * Two string checks: whether text parses as a double, and whether it contains any character from a
 * fixed punctuation list.
 */
using System;

namespace JalteTia.Utilitarios
{
    public abstract class UtilitarioNumerico
    {
        /// <summary>
        ///     Verifica se determinado string é numérico ou não.
        /// </summary>
        public static bool IsNumeric(string valor)
        {
            double retNum;
            // Uses the current culture and the default float style, so signs, exponents, thousands
            // separators and surrounding spaces parse; null or empty text returns false.
            return double.TryParse(valor, out retNum);
        }


        /// <summary>
        /// valor must not be null, because the first Contains call would throw.
        /// </summary>
        public static bool IsCaracterEspecial(string valor)
        {
            bool retorno;

            // Every check runs even after a match, and the result is true if any listed character
            // appears. "12.5" is true because of the dot, while "abc!" and "a b" are false since
            // '!' and space are not in the list.
            retorno = false;
            if (valor.Contains(","))
            {
                retorno = true;
            }

            if (valor.Contains("."))
            {
                retorno = true;
            }

            if (valor.Contains("/"))
            {
                retorno = true;
            }

            if (valor.Contains("\\"))
            {
                retorno = true;
            }

            if (valor.Contains("*"))
            {
                retorno = true;
            }

            if (valor.Contains("@"))
            {
                retorno = true;
            }

            if (valor.Contains("$"))
            {
                retorno = true;
            }

            if (valor.Contains("%"))
            {
                retorno = true;
            }

            // The diaeresis is matched only as a standalone character, not inside a precomposed
            // letter such as ü.
            if (valor.Contains("¨"))
            {
                retorno = true;
            }

            if (valor.Contains("'"))
            {
                retorno = true;
            }

            if (valor.Contains("("))
            {
                retorno = true;
            }

            if (valor.Contains(")"))
            {
                retorno = true;
            }

            if (valor.Contains("-"))
            {
                retorno = true;
            }

            if (valor.Contains("_"))
            {
                retorno = true;
            }

            if (valor.Contains("+"))
            {
                retorno = true;
            }

            if (valor.Contains("="))
            {
                retorno = true;
            }

            if (valor.Contains("]"))
            {
                retorno = true;
            }

            if (valor.Contains("["))
            {
                retorno = true;
            }

            if (valor.Contains("{"))
            {
                retorno = true;
            }

            if (valor.Contains("}"))
            {
                retorno = true;
            }

            if (valor.Contains("~"))
            {
                retorno = true;
            }

            if (valor.Contains("^"))
            {
                retorno = true;
            }

            if (valor.Contains("<"))
            {
                retorno = true;
            }

            if (valor.Contains(">"))
            {
                retorno = true;
            }

            // An empty string returns false.
            return retorno;
        }
    }
}
