/*
 * Formats any value convertible to double as fixed-point text with the requested number of decimal
 * places.
 */
using System;

namespace BRIREVAN.Adapter.Servicos
{
    public static class CasasDecimais
    {
        /// <summary>
        /// A null value converts to zero, and the current culture chooses the decimal separator.
        /// </summary>
        public static string MonteCasasDecimais(this object numero, int qtdeCasasDecimais)
        {
            // "F2" turns 1234.5 into "1234.50" under en-US culture.
            return (Convert.ToDouble(numero)).ToString("F" + qtdeCasasDecimais.ToString());
        }
    }
}
