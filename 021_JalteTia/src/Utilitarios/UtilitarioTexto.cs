/*
 * String clean-up and formatting helpers built mostly on regular expressions: stripping
 * characters, removing accents, and applying CPF/CNPJ or '#' masks.
 */
using System;
using System.Text.RegularExpressions;

namespace JalteTia.Utilitarios
{
    public class UtilitarioTexto
    {
        public static string RemoverCrLf(string valor)
        {
            // In this verbatim pattern \\r matches a backslash followed by r, so it removes the
            // two-character escape texts such as \n, not real line-break characters.
            const string pattern = @"(?:\\r\\n|\\n|\\r)";
            const string replacement = "";
            var rgx = new Regex(pattern);
            return rgx.Replace(valor, replacement);
        }

        public static string RemoverCaracteresEspeciais(string valor)
        {
            // Drops every character that is not an ASCII letter, digit or space, accented letters
            // included, plus an s right after a quote, so "O'Neil's" becomes "ONeil".
            var removerMask =
                new Regex(@"(?:[^a-z0-9 ]|(?<=['""])s)",
                    RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
            return removerMask.Replace(valor, string.Empty);
        }

        public static string RemoverCaracteresMascara(string valor)
        {
            // "(11) 9999-0000" becomes "1199990000"; slashes are kept.
            return Regex.Replace(valor, @"[\(\)\.\s-]+", "");
        }

        public static string RemoverAcentos(string valor)
        {
            // Only the listed accented forms are mapped; others, such as ñ or Ì, pass through
            // unchanged.
            valor = Regex.Replace(valor, "[ÁÀÂÃ]", "A");
            valor = Regex.Replace(valor, "[ÉÈÊ]", "E");
            valor = Regex.Replace(valor, "[Í]", "I");
            valor = Regex.Replace(valor, "[ÓÒÔÕ]", "O");
            valor = Regex.Replace(valor, "[ÚÙÛÜ]", "U");
            valor = Regex.Replace(valor, "[Ç]", "C");

            valor = Regex.Replace(valor, "[áàâã]", "a");
            valor = Regex.Replace(valor, "[éèê]", "e");
            valor = Regex.Replace(valor, "[í]", "i");
            valor = Regex.Replace(valor, "[óòôõ]", "o");
            valor = Regex.Replace(valor, "[úùûü]", "u");
            valor = Regex.Replace(valor, "[ç]", "c");

            return valor;
        }

        public static bool ContemApenasNumeros(string text)
        {
            int texto;
            // True only when the text is non-empty and made of the digits 0-9, of any length. So "-5"
            // is false and an 11-digit number is true.
            return text != null && Regex.IsMatch(text, @"^[0-9]+\z");

        }
        
        public static string FormatarCPFCNPJ(string valor)
        {
            if (valor != "")
            {
                valor = RemoverCaracteresEspeciais(valor);
                // More than 13 characters gets the 14-digit CNPJ mask, otherwise the 11-digit CPF
                // mask with zero padding, so "12345678901" gives "123.456.789-01". Remaining
                // letters make ToUInt64 throw.
                return valor.Length > 13
                    ? Convert.ToUInt64(valor).ToString(@"00\.000\.000\/0000-00")
                    : Convert.ToUInt64(valor).ToString(@"000\.000\.000\-00");
            }
            return "";
        }   

        public static string FormatarConta(string valor, string mascara)
        {
            if (string.IsNullOrEmpty(valor)) return valor;
            var resultado = string.Empty;
            var i = 0;
            // Each '#' takes the next character of valor and other mask characters are copied;
            // output stops once valor is used up. Value "12345" with "####-#" gives "1234-5", and
            // "12" gives "12".
            foreach (var chr in mascara)
            {
                if (chr == '#')
                {
                    if (i < valor.Length)
                    {
                        resultado += valor[i];
                        i++;
                    }
                }
                else
                    resultado += chr;
                if (i == valor.Length)
                {
                    break;
                }
            }
            return resultado;
        }
    }
}
