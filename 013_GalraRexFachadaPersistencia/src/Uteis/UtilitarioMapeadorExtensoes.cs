/*
 * Extension wrappers that let a string call the UtilitarioMapeador conversions with method syntax.
 * Each one passes the string straight through and returns the result unchanged, so null or
 * unparsable text behaves exactly as in UtilitarioMapeador.
 */
using System;

namespace GalraRex.FachadaPersistencia.Uteis
{
    /// <summary>
    /// The conversions of UtilitarioMapeador in the form MapeadorNfse calls them (valor.ConverterValorParaLong()).
    /// </summary>
    public static class UtilitarioMapeadorExtensoes
    {
        public static int ConverterValorParaInteiro(this String valor)
        {
            return UtilitarioMapeador.ConverterValorParaInteiro(valor);
        }

        public static long ConverterValorParaLong(this String valor)
        {
            return UtilitarioMapeador.ConverterValorParaLong(valor);
        }

        public static double ConverterValorParaDouble(this String valor)
        {
            return UtilitarioMapeador.ConverterValorParaDouble(valor);
        }
    }
}
