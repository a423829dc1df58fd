// Stand-in for BoletoNet's check-digit and field helpers (internal): module 10 and 11 sums and the
// fixed-width fields of CNAB files.
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BoletoNet
{
    internal static class Modulos
    {
        /// <summary>Module 10, weights 2,1,2,... from the right; products above 9 add their digits.</summary>
        public static int Modulo10(string numero)
        {
            int soma = 0, peso = 2;
            for (int i = numero.Length - 1; i >= 0; i--)
            {
                int p = (numero[i] - '0') * peso;
                soma += p > 9 ? p - 9 : p;
                peso = peso == 2 ? 1 : 2;
            }
            return (10 - soma % 10) % 10;
        }

        /// <summary>Sum of module 11 with weights 2..pesoMaximo from the right, repeating.</summary>
        public static int Soma11(string numero, int pesoMaximo = 9)
        {
            int soma = 0, peso = 2;
            for (int i = numero.Length - 1; i >= 0; i--)
            {
                soma += (numero[i] - '0') * peso;
                peso = peso == pesoMaximo ? 2 : peso + 1;
            }
            return soma;
        }

        /// <summary>Module 11 check digit where 11 - rest above 9 gives 0 (Caixa, Sicoob-style).</summary>
        public static int Modulo11(string numero)
        {
            int dv = 11 - Soma11(numero) % 11;
            return dv > 9 ? 0 : dv;
        }

        public static string Digitos(string valor)
        {
            return new string((valor ?? "").Where(char.IsDigit).ToArray());
        }

        /// <summary>Numeric field: digits only, zero-padded on the left, the rightmost digits kept.</summary>
        public static string Num(object valor, int tamanho)
        {
            var d = Digitos(Convert.ToString(valor, CultureInfo.InvariantCulture)).PadLeft(tamanho, '0');
            return d.Substring(d.Length - tamanho);
        }

        /// <summary>Text field: upper case without accents, space-padded on the right, cut to size.</summary>
        public static string Alfa(string valor, int tamanho)
        {
            var semAcento = new StringBuilder();
            foreach (var c in (valor ?? "").Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    semAcento.Append(c < 128 ? c : ' ');
            var s = semAcento.ToString().ToUpperInvariant().PadRight(tamanho);
            return s.Substring(0, tamanho);
        }

        /// <summary>Amount in cents, zero-padded.</summary>
        public static string Valor(decimal valor, int tamanho)
        {
            return Num(((long)Math.Round(valor * 100m, MidpointRounding.AwayFromZero)).ToString(CultureInfo.InvariantCulture), tamanho);
        }

        public static string Data(DateTime data, string formato)
        {
            return data == DateTime.MinValue ? new string('0', formato.Length) : data.ToString(formato, CultureInfo.InvariantCulture);
        }

        public static DateTime LerData(string texto, string formato)
        {
            DateTime data;
            return DateTime.TryParseExact(texto, formato, CultureInfo.InvariantCulture, DateTimeStyles.None, out data) ? data : DateTime.MinValue;
        }

        public static decimal LerValor(string texto)
        {
            long centavos;
            return long.TryParse(texto, out centavos) ? centavos / 100m : 0m;
        }

        public static int LerInteiro(string texto)
        {
            int valor;
            return int.TryParse(texto.Trim(), out valor) ? valor : 0;
        }
    }
}
