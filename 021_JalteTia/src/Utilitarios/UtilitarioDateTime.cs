/*
 * Date helpers covering month boundaries formatted with a caller's pattern, fixed display
 * patterns, blank display for very old dates, and a year-month-day text form.
 */
using System;


namespace JalteTia.Utilitarios
{
    public class UtilitarioDateTime
    {
        public static string FormateDataParaPrimeiroDiaDoMes(DateTime data, String formato)
        {
            // The time is reset to midnight along with the day.
            DateTime novaData = new DateTime(data.Year, data.Month, 1, 0, 0, 0);
            return novaData.ToString(formato);
        }

        public static string FormateDataParaUltimoDiaDoMes(DateTime data, String formato)
        {
            // DaysInMonth picks 28, 29, 30 or 31, so February of a leap year ends on day 29. The
            // time part becomes midnight.
            DateTime novaData = new DateTime(data.Year, data.Month, DateTime.DaysInMonth(data.Year, data.Month));
            return novaData.ToString(formato);
        }

        public static string FormatoPadraoData
        {
            get { return "dd/MM/yyyy"; }
        }

        public static string FormatoPadraoDataHoraMinuto
        {
            get { return "dd/MM/yyyy HH:mm"; }
        }

        public static string FormatoPadraoDataHoraMinutoSegundo
        {
            get { return "dd/MM/yyyy HH:mm:ss"; }
        }
        
        public static string ToView(DateTime data, String formato)
        {
            // Dates earlier than the fixed threshold, including DateTime.MinValue, display as an
            // empty string.
            return data < new DateTime(1899, 12, 30) ? "" : data.ToString(formato);
        }

        public static string ToBdData(DateTime data)
        {
            return data.ToString("yyyy-MM-dd");
        }
    }
}
