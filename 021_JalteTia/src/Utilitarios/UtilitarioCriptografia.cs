/*
 * Offers two text transforms. The first is Triple DES encryption with a fixed key and IV, whose
 * result is returned as Base64 text. The second is a character shift that moves each code up or
 * down by 28, upper-casing the input first. The Triple DES provider is created once, by the
 * private constructor that builds the static instance.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace JalteTia.Utilitarios
{
    public class UtilitarioCriptografia
    {
        /// <summary>
        /// Being declared before tdes, this initializer runs first and its constructor assigns
        /// tdes. tdes has no initializer of its own, so that value remains.
        /// </summary>
        private static UtilitarioCriptografia instancia = new UtilitarioCriptografia("CHAVE_PLACEHOLDER_24CHAR", "IV_PLACE");

        private static TripleDESCryptoServiceProvider tdes;

        private UtilitarioCriptografia(String chave, String iv)
        {
            // Lengths are counted in characters. The check matches the 24-byte key and 8-byte IV
            // that Triple DES needs only when every character encodes to one UTF-8 byte.
            if (chave.Length != 24)
                throw new Exception("Chave de criptografia deve ter tamaho 24");

            if (iv.Length != 8)
                throw new Exception("Vetor de inicialização deve ter tamaho 8");

            tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = Encoding.UTF8.GetBytes(chave);
            tdes.IV = Encoding.UTF8.GetBytes(iv);
        }

        public static string encryptText(string textToEncrypt)
        {
            Byte[] result = Encoding.UTF8.GetBytes(textToEncrypt);

            // The UTF-8 bytes are encrypted in a single TransformFinalBlock call and returned as
            // Base64; decryptText reverses both steps.
            return Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(result, 0, result.Length));
        }

        public static string decryptText(string textToDecrypt)
        {
            Byte[] result = Convert.FromBase64String(textToDecrypt);

            return Encoding.UTF8.GetString(tdes.CreateDecryptor().TransformFinalBlock(result, 0, result.Length));
        }

        public static string Kriptografiar(string valor)
        {
            int chave, i, j;
            string resultado = "";

            j = valor.Length;
            // Upper-casing happens before shifting, so text returned by Deskriptografar comes back
            // upper-case: "a" becomes "A" (65), then code 93, "]".
            valor = valor.ToUpper();

            for (i = 0; i < j; i++)
            {
                chave = Convert.ToInt32(Convert.ToChar(valor.Substring(i, 1)));

                chave = chave + 28;
                resultado = resultado + Convert.ToChar(chave).ToString();
            }

            return resultado;
        }

        public static string Deskriptografar(string valor)
        {
            int chave, i, j;
            string resultado = "";

            j = valor.Length;

            for (i = 0; i < j; i++)
            {
                chave = Convert.ToInt32(Convert.ToChar(valor.Substring(i, 1)));

                // Subtracting 28 from each code reverses Kriptografiar. Codes below 28 would give
                // negative values, which Convert.ToChar rejects.
                chave = chave - 28;
                resultado = resultado + Convert.ToChar(chave).ToString();
            }

            return resultado;
        }
    }
}
