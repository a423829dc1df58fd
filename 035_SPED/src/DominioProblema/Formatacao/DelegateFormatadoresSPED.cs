namespace SPED.DominioProblema.Formatacao
{
    using static BRIREVAN.Formatacao.DelagateFromatacao;
    using BRIREVAN.InterfacesNegocio; 
    using System;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Classe que representa um gerador de Tipos SPED
    /// </summary>
    /// 

    public class DelegateFormatadoresSPED
    {
        /// <summary>
        /// Character class for removing hyphen, dot and slash from document numbers.
        /// </summary>
        private const string especiais="[-./]";
        /// <summary>
        /// Método que formata um campo que represenata uma data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        /// 
        public static string FormataData(IValorCampo data)
        {
            // Throws if data is null; only a null or empty Valor is treated as blank.
            string dateStr = data.Valor;

            if (string.IsNullOrEmpty(dateStr)) return "";

            // DateTime.Parse uses the current culture and throws on text it cannot parse; output
            // is ddMMyyyy, for example 2014-03-05 gives "05032014".
            return DateTime.Parse(dateStr).ToString("dd/MM/yyyy").Replace("/", "");
        }
         
        /// <summary>
        /// Método que formata um campo que representa um Número
        /// </summary>
        /// <param name="numero"></param>
        /// <returns></returns>
        /// 
        public static string FormataNumero(IValorCampo numero)
        {
            if (string.IsNullOrEmpty(numero.Valor))return "";

            string num = numero.Valor;

            // Removes every dot, so "1.234" becomes "1234"; commas are kept.
            return num.Replace(".", "");
        }

        /// <summary>
        /// Método que formata um campo que representa um Número Flutuante
        /// </summary>
        /// <param name="numero"></param>
        /// <returns></returns>
        /// 
        public static string FormataPontoFlutuante(IValorCampo numero)
        {
            if (string.IsNullOrEmpty(numero.Valor)) return "";

            string num = numero.Valor;

            decimal dec;

            // decimal.Parse uses the current culture and throws on text it cannot parse; a double
            // written in exponent form (e.g. "5,55E-17") still parses.
            dec = decimal.Parse(num, System.Globalization.NumberStyles.Number | System.Globalization.NumberStyles.AllowExponent); 

            // "N" uses culture group and decimal separators; in a pt-BR culture 1234.5 with 2
            // decimals gives "1.234,50", then "1234,50".
            num = dec.ToString("N" + numero.Referencia.CasasDecimais.ToString());

            return num .Replace(".", "");
        }

        /// <summary>
        /// Método que formata um campo que representa uma hora
        /// </summary>
        /// <param name="hora"></param>
        /// <returns></returns>
        /// 
        public static string FormataHora(IValorCampo hora)
        {
            if (string.IsNullOrEmpty(hora.Valor)) return "";

            string dateStr = hora.Valor;

            // "14:30:15" becomes "143015".
            return dateStr.Replace(":", "");
        }
         
        /// <summary>
        /// Método que formata um campo que representa um texto
        /// </summary>
        /// <param name="texto"></param>
        /// <returns></returns>
        /// 
        public static string FormataTexto(IValorCampo texto)
        {
            if (string.IsNullOrEmpty(texto.Valor)) return "";

            string textoStr = texto.Valor.Trim();

            // Cuts to the field size from the layout, for example 50 characters; a Tamanho of zero
            // leaves an empty string.
            int maxValue = textoStr.Length > texto.Referencia.Tamanho ?  texto.Referencia.Tamanho : textoStr.Length;

            textoStr = texto.Valor.Trim().Substring(0, maxValue);

            return textoStr;
       }

        public static string FormataNumeroDocumento(IValorCampo numero)
        {
            string numeroStr = numero.Valor;

            if (string.IsNullOrEmpty(numeroStr)) return "";

            // "12.345-6/7" becomes "1234567"; the trim runs after characters are removed.
            return Regex.Replace(numeroStr, especiais, "").Trim();
        }

        /// <summary>
        /// Método que retorna o separador do campo
        /// </summary>
        /// <returns></returns>
        /// 
        public static string Separador()
        {
            return "|";
        }
    }
}
