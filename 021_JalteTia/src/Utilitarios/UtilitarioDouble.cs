/*
 * Extension methods that write double and decimal values with the invariant culture, so the
 * decimal separator is a dot whatever the current culture.
 */
using System;
using System.Globalization;

namespace JalteTia.Utilitarios
{
    public static class UtilitarioDouble
    {
        public static string ToBd(this double valor)
        {
            return valor.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToBd(this Decimal valor)
        {
            return valor.ToString(CultureInfo.InvariantCulture);
        }
    }
}
