/*
 * Formats money, decimal places, phone numbers and numeric checks using a copy of the number
 * format from InformacaoCultura. Instances keep a double, and ToString prints it in currency form.
 * The static helpers clone that format on each call, so their changes never reach the shared copy.
 */
using System;
using static JalteTia.Globalizacao.Cultura;

namespace JalteTia.DominioProblema.Valorados
{
    
    [Serializable]
    public class ValorMonetario
    {
        private double _valor;

        public ValorMonetario() { }

        /// <summary>
        /// A clone is used so that later changes here do not alter the format held by
        /// InformacaoCultura.
        /// </summary>
        private static System.Globalization.NumberFormatInfo InformacaoFormatoNumerico = 
            (System.Globalization.NumberFormatInfo)InformacaoCultura.NumberFormat.Clone();

        

        public ValorMonetario(double valor)
        {
            _valor = valor;
        }

        public ValorMonetario(decimal valor)
        {
            _valor = Convert.ToDouble(valor);
        }
        
        public ValorMonetario(string valor)
        {
            try
            {
                // TryParse does not throw: text that fails to parse leaves _valor at 0. Parsing
                // uses the current culture, not InformacaoCultura.
                double.TryParse(valor, out _valor);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private static System.Globalization.NumberFormatInfo ObtenhaFormatoMonetario(bool mostrarUnidadeMonetaria)
        {
            // Cloning on each call keeps the blanked currency symbol out of the shared static
            // format.
            System.Globalization.NumberFormatInfo formato = (System.Globalization.NumberFormatInfo)InformacaoFormatoNumerico.Clone();
            if (!mostrarUnidadeMonetaria)
            {
                formato.CurrencySymbol = "";
            }
            return formato;
        }

        public static string FormataValorMonetario(double valor, bool mostrarUnidadeMonetaria)
        {
            System.Globalization.NumberFormatInfo formato = ObtenhaFormatoMonetario(mostrarUnidadeMonetaria);
            // C2 gives exactly two decimals with the cultural grouping and decimal separators.
            return valor.ToString("C2", formato);
        }

        public static string FormataValorMonetario(decimal valor, bool mostrarUnidadeMonetaria)
        {
            System.Globalization.NumberFormatInfo formato = ObtenhaFormatoMonetario(mostrarUnidadeMonetaria);
            return valor.ToString("C2", formato);
        }

        public static string FormataValorMonetario(string valor, bool mostrarUnidadeMonetaria)
        {
            System.Globalization.NumberFormatInfo formato = ObtenhaFormatoMonetario(mostrarUnidadeMonetaria);
            decimal valorGerado = 0;

            // The text is parsed in the current culture but printed with the InformacaoCultura
            // format.
            if(decimal.TryParse(valor, out valorGerado))
            {
                return valorGerado.ToString("C2", formato);
            }
            else
            {
                // This fallback is fixed text, so it carries no currency symbol even when one was
                // requested.
                return "0,00";
            }
        }

        public static string FormataCasasDecimais(string valor, int numeroDeCasasDecimais)
        {
            double valorNumerico;
            // Text that fails to parse counts as 0 and returns "0". The decimal cast throws
            // OverflowException for doubles outside the decimal range.
            bool foiPreenchido = double.TryParse(valor, out valorNumerico);
            // Math.Round defaults to rounding half to even, so 2.345 rounded to 2 places gives
            // 2.34.
            return Math.Round((decimal) valorNumerico, numeroDeCasasDecimais).ToString();
        }

        public static string FormataCasasDecimais(decimal valor, int numeroDeCasasDecimais)
        {
            return Math.Round(valor, numeroDeCasasDecimais).ToString();
        }


        public static string FormataCasasDecimais(double valor, int numeroDeCasasDecimais)
        {
            return Math.Round(valor, numeroDeCasasDecimais).ToString();
        }

       

        public static string FormataTelefone(Int64 telefone)
        {
            // 1134567890 gives "11-3456-7890". Digits beyond ten go into the leading group.
            return telefone.ToString(@"00\-0000\-0000");
        }

        public static bool EhNumerico(string numero)
        {
            return Microsoft.VisualBasic.Information.IsNumeric(numero);
        }

        private string ObtemFormatacaoValorMonetario()
        {
            // For example, 1234.5 prints as currency with two decimals, such as "R$ 1.234,50" for
            // a pt-BR format.
            return   _valor.ToString("C2", InformacaoFormatoNumerico);
        }

        public override string ToString()
        {
            return ObtemFormatacaoValorMonetario();
        }
    }
}
