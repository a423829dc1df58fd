/*
 * Stores a time of day in a DateTime by rebuilding the hour and minute as "HH:mm" text and parsing
 * it. The add methods shift the stored time and return it in the same masked form. The date part
 * that Convert.ToDateTime attaches is never written out.
 */
using System;

namespace JalteTia.DominioProblema.Valorados
{
    [Serializable]
    public class SabreHora
    {
        private DateTime _horas;

        #region Construtores
        public SabreHora(int hora)
        {
            try
            {
                // The custom format inserts a colon before the last two digits: 930 becomes
                // "09:30" and 1430 becomes "14:30". A value such as 2500 gives "25:00", which
                // fails to parse and throws.
                this._horas = Convert.ToDateTime(hora.ToString("00:00"));
            }
            catch
            {
                throw new ApplicationException("Hora Inválida"); 
            }
        }

        /// <summary>
        /// Construtor que recebe string no formato 24HH:MM
        /// </summary>
        public SabreHora(string hora)
        {
            try
            {
                // Colons are removed before reformatting, so "14:30" becomes 1430. "9:5" becomes
                // 95, which is formatted as "00:95" and rejected.
                int horas = Convert.ToInt32(hora.Replace(":", string.Empty));
                this._horas = Convert.ToDateTime(horas.ToString("00:00"));
            }
            catch
            {
                throw new ApplicationException("Hora Inválida");
            }
        }
        #endregion

        #region Métodos Incrementadores

        public string AdicioneMinutos(int minuto)
        {
            // Only the hour and minute are returned, so 23:50 plus 20 minutes prints "00:10".
            this._horas = this._horas.AddMinutes(minuto);
            return _horas.Hour.ToString("00") + ":" + _horas.Minute.ToString("00");
        }

        public string AdicioneHora(int hora)
        {
            this._horas = this._horas.AddHours(hora);
            return _horas.Hour.ToString("00") + ":" + _horas.Minute.ToString("00");
        }

        #endregion

        public int GetHora()
        {
            return Convert.ToInt32(_horas.Hour.ToString("00"));
        }

        public int GetMinuto()
        {
            return Convert.ToInt32(_horas.Minute.ToString("00"));
        }

        public string ToInterface()
        {
            return _horas.Hour.ToString("00") + _horas.Minute.ToString("00");
        }

        public string ToInterfaceMask()
        {
            return _horas.Hour.ToString("00") + ":" + _horas.Minute.ToString("00");
        }

        public int ToBd()
        {
            // 09:05 gives the text "0905", which becomes the integer 905.
            return Convert.ToInt32( _horas.Hour.ToString("00") + _horas.Minute.ToString("00"));
        }
    }
}
