/*
 * Builds fixed-width text fields: each value is converted to text according to its field type,
 * padded on the right with spaces to the given width, and followed by a separator. The main object
 * overload picks the format from the field type. The space-removing overload and the
 * no-decimal-point overload post-process its output, and the plain string overload only pads.
 */
using System;
using JalteTia.Enumeradores.DominioProblema;

namespace JalteTia.Utilitarios
{
    public class ManipuladorDeDados
    {
        /// <summary>
        /// Pads text on the right to tamanho and appends separador. obrigatorio is not consulted,
        /// and text longer than tamanho is kept whole rather than cut.
        /// </summary>
        public static string FormataDado(string texto, EnumeradorPreenchimento obrigatorio, int tamanho, string separador)
        {
            return texto.PadRight(tamanho) + separador;
        }
                
        public static string FormataDado(object obj, EnumeradorTipoCampo tipoCampo, EnumeradorPreenchimento obrigatorio, int tamanho, string separador, bool removerEspacos)
        {
            string tmp = FormataDado(obj, tipoCampo, obrigatorio, tamanho, separador);
            
            // Removing spaces also strips the padding, so the result is no longer tamanho wide.
            if (removerEspacos)
            {
                return tmp.Replace(" ", "");
            }

            return tmp;
        }

        public static string FormataDado(object obj, EnumeradorTipoCampo tipoCampo, EnumeradorPreenchimento obrigatorio, int tamanho, string separador)
        {
            string tmp = null;

            switch (tipoCampo)
            {
                case EnumeradorTipoCampo.tcDec2:
                case EnumeradorTipoCampo.tcDec3:
                case EnumeradorTipoCampo.tcDec4:
                case EnumeradorTipoCampo.tcDec5:
                case EnumeradorTipoCampo.tcDec6:
                case EnumeradorTipoCampo.tcDec7:
                case EnumeradorTipoCampo.tcDec8:
                case EnumeradorTipoCampo.tcDec9:
                case EnumeradorTipoCampo.tcDec10:
                    // obj must box a double, since the cast unboxes it. A zero or negative value
                    // produces an empty field unless the field is mandatory.
                    if ((double)obj > 0 || obrigatorio == EnumeradorPreenchimento.Obrigatorio)
                    {
                        // The enum's integer value is used as the number of decimal places, so
                        // tcDec2 gives the format "0.00": 3.5 becomes "3.50". A comma produced by
                        // the current culture is turned into a dot.
                        tmp = ((double)obj).ToString("0." + "".PadLeft((int)tipoCampo, '0')).Replace(",", ".");
                    }
                    break;
                case EnumeradorTipoCampo.tcDatHor:
                    // Year 1 (DateTime.MinValue) counts as no date and leaves the field blank.
                    if (((DateTime)obj).Year > 1) tmp = ((DateTime)obj).ToString("yyyy-MM-ddTHH:mm:ss");
                    break;
                case EnumeradorTipoCampo.tcHor:
                    if (obrigatorio == EnumeradorPreenchimento.Opcional && (DateTime)obj == DateTime.MinValue) tmp = "00:00:00";
                    tmp = ((DateTime)obj).ToString("HH:mm:ss");
                    break;
                case EnumeradorTipoCampo.tcDatYYYY_MM_DD:
                    if (((DateTime)obj).Year > 1) tmp = ((DateTime)obj).ToString("yyyy-MM-dd");
                    break;
                case EnumeradorTipoCampo.tcDatYYYYMMDD:
                    if (((DateTime)obj).Year > 1) tmp = ((DateTime)obj).ToString("yyyyMMdd");
                    break;
            }

            // Unhandled field types and skipped values leave tmp null, which becomes an all-space
            // field of width tamanho.
            return (tmp ?? string.Empty).PadRight(tamanho) + separador;
        }

        public static string FormataDadoValorSemSeparadorDecimal(object obj, EnumeradorTipoCampo tipoCampo, EnumeradorPreenchimento obrigatorio, int tamanho, string separador)
        {
            // Formats with no separator, drops the decimal point and pads again. For tcDec2, 12.5
            // with width 8 gives "12.50   ", then "1250   ", then "1250    " plus separador.
            string tmp = FormataDado(obj, tipoCampo, obrigatorio, tamanho, string.Empty).Replace(".", "");
            
            return tmp.PadRight(tamanho) + separador;
        }
    }
}
