/*
 * Gets the numeric sequence of a nosso número. The public method picks a parser by bank code:
 * Sicoob and Itaú parse the string without its last character, and any other bank returns 0.
 */
using BoletoConector.Enumeradores;
using System;

namespace BoletoConector.Utilitarios
{
    public abstract class UtilitarioNossoNumero
    {
        private static Int64 ObterSequenciaNossoNumeroSicoob(string nossoNumero)
        {
            // For example, "123457" gives 12345. An empty string makes Substring throw, and a
            // non-digit makes Parse throw.
            return Int64.Parse(nossoNumero.Substring(0, nossoNumero.Length - 1));
        }

        private static Int64 ObterSequenciaNossoNumeroItau(string nossoNumero)
        {
            return Int64.Parse(nossoNumero.Substring(0, nossoNumero.Length - 1));
        }

        public static Int64 ObterSequenciaNossoNumero(int codigoBanco, string nossoNumero)
        {
            switch ((EBanco)codigoBanco)
            {
                case EBanco.Sicoob:
                    return ObterSequenciaNossoNumeroSicoob(nossoNumero);
                case EBanco.Itau:
                    return ObterSequenciaNossoNumeroItau(nossoNumero);
            }

            return 0;
        }
    }
}
