// Stand-in for DFe.Utils.ChaveFiscal of the Zeus DFe library: the 44-digit access key of the
// NF-e and MDF-e layouts (state, year and month, issuer, model, series, number, emission type,
// numeric code) and its modulo 11 check digit.
using System;
using System.Linq;
using DFe.Classes.Entidades;

namespace DFe.Utils
{
    public static class ChaveFiscal
    {
        public static string ObterChave(Estado cUF, DateTimeOffset dataEmissao, string cnpjCpf, int modelo, int serie, long numero,
            int tipoEmissao, string codigoNumerico)
        {
            var chave = ((int)cUF).ToString("00") + dataEmissao.ToString("yyMM") + (cnpjCpf ?? "").PadLeft(14, '0')
                        + modelo.ToString("00") + serie.ToString("000") + numero.ToString("000000000")
                        + tipoEmissao.ToString("0") + (codigoNumerico ?? "").PadLeft(8, '0');
            if (chave.Length != 43 || !chave.All(char.IsDigit))
                throw new Exception("Não foi possível montar a chave de acesso a partir dos dados do documento: " + chave);
            return chave + DigitoVerificador(chave);
        }

        /// <summary>Weights 2 to 9 from the right; a remainder of 0 or 1 gives 0, else 11 minus it.</summary>
        public static int DigitoVerificador(string chave)
        {
            var soma = 0;
            var peso = 2;
            for (var i = chave.Length - 1; i >= 0; i--)
            {
                soma += (chave[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            var resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }
    }
}
