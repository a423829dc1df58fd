/*
 * Static helpers for digit-only checks, joining numbers with commas, null detection by catching
 * the exception from GetType, and loading an image file as Base64.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using JalteTia.Utilitarios;

namespace JalteTia.Utilitarios
{
    public sealed class UtilitarioGeral
    {
        public static Boolean EhNumero(string numero)
        {
            // Empty input fails, \d also accepts non-ASCII Unicode digits, and null makes IsMatch
            // throw.
            var regra = new Regex(@"^\d+$");
            return regra.IsMatch(numero);
        }

        public static string ObtenhaValoresSeparadosPorVirgula(IList<long> valores)
        {
            var retornaValor = new StringBuilder();
            // A list {1, 2, 3} gives "1, 2, 3"; an empty list gives an empty string.
            for (var i = 0; i < valores.Count; i++)
            {
                if (i > 0) retornaValor.Append(", ");
                retornaValor.Append(valores[i]);
            }
            return retornaValor.ToString();
        }

        /// Verifica se um enumerador é nulo, como enumerador é um objeto não é possível verificar se ele é null, pois ele
        /// sempre terá um valor ao ser atrubuido o valor de outra enumeração.
        public static bool EnumeradorEhNulo(object enumerador)
        {
            try
            {
                // GetType on a null reference throws, so null returns true and any non-null value
                // returns false.
                var teste = enumerador.GetType();
                return false;
            }
            catch (Exception)
            {
                return true;
            }
        }

        #region Conversão de imagem

        public static string ConverteImagemParaBase64(string caminhoImagem)
        {
            var retorno = "";
            try
            {
                if (!string.IsNullOrEmpty(caminhoImagem))
                {
                    if (File.Exists(caminhoImagem))
                    {
                        using (var imagem = System.Drawing.Image.FromFile(caminhoImagem))
                        {
                            using (var m = new MemoryStream())
                            {
                                // Re-encodes in the image's own format. A null or empty path, a
                                // missing file or any load or save failure all yield an empty
                                // string.
                                imagem.Save(m, imagem.RawFormat);
                                var imageBytes = m.ToArray();
                                retorno = Convert.ToBase64String(imageBytes);
                                return retorno;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                retorno = "";
            }
            return retorno;
        }

        #endregion
    }
}
