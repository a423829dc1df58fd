/*
 * Turns .NET values into literal text for SQL strings built by concatenation. Strings are quoted
 * with embedded single quotes doubled, dates and times use fixed formats, numbers use invariant
 * culture, and several overloads write the null keyword for missing values.
 */
using System;
using System.Globalization;

namespace JalteTia.Persistencia
{
    public class UtilitarioConstrucaoConsulta
    {
        public static string Formatar(string s)
        {
            if (s == null)
                return "null";
            // Doubling quotes keeps the literal intact: O'Neil becomes 'O''Neil'. An empty string
            // stays as ''.
            return string.Format("'{0}'", s.Replace("'", "''"));
        }

        public static string FormatarIgnorarEmBranco(string valor)
        {
            // Unlike Formatar(string), an empty string also becomes null.
            if (!string.IsNullOrEmpty(valor))
            {
                return string.Format("'{0}'", valor.Replace("'", "''"));
            }
            return "null";
        }

        public static string FormatarComoHora(DateTime hora)
        {
            return "'" + hora.ToString("HH:mm:ss") + "'";
        }

        public static string FormatarComoData(DateTime data)
        {
            return "'" + data.ToString("yyyy-MM-dd") + "'";
        }

        public static string FormatarComoDataHora(DateTime data)
        {
            // H has no leading zero, so 09:05:03 is written as 9:05:03, while FormatarComoHora
            // writes 09:05:03.
            return "'" + data.ToString("yyyy-MM-dd H:mm:ss") + "'";
        }

        public static string Formatar(decimal valor)
        {
            // Invariant culture already uses a dot as decimal separator and no group separators,
            // e.g. 1234.5 gives 1234.5.
            string result = valor.ToString(CultureInfo.InvariantCulture);
            result = result.Replace(',', '.');
            return result;
        }

        public static string Formatar(long codigo)
        {
            // Zero and negative codes are written as null, so 0 becomes null; FormatarComoValor
            // keeps them as numbers.
            if (codigo > 0)
            {
                return codigo.ToString(CultureInfo.InvariantCulture);
            }
            return "null";
        }

        public static string FormatarComoValor(long codigo)
        {
            return codigo.ToString(CultureInfo.InvariantCulture);
        }

        public static string Formatar(bool valor)
        {
            // Yields TRUE or FALSE.
            return valor.ToString(CultureInfo.InvariantCulture).ToUpper();
        }

    }
}
