/*
 * Wraps a DateTime built from text, a DateTime, or a yyyyMMdd integer, always by parsing a
 * dd/MM/yyyy string in the pt-BR culture. EhUmaDataValida both validates and sets _data, so every
 * constructor and setter passes through it. On failure _data keeps its previous value and the
 * shared DataInvalida exception is thrown. The remaining members format, compare or shift the
 * stored date.
 */
using System;
using JalteTia.Enumeradores.DominioProblema;

namespace JalteTia.DominioProblema.Valorados
{
    [Serializable]
    public class SabreData
    {
        private DateTime _data;
        /// <summary>
        /// Integer dates must have exactly 8 digits, as in 20240315.
        /// </summary>
        private int TAMANHO_DATA_INTEIRA = 8;
        /// <summary>
        /// One exception object per instance is thrown again on every failure.
        /// </summary>
        private ApplicationException DataInvalida = new ApplicationException("Data Inválida");

        public SabreData()
        {
            // The parameterless constructor starts at 31/12/9999.
            EhUmaDataValida("31/12/9999");
        }
        
        public string Data
        {
            get{return ToInterfaceMask();}
            set
            {
                // A rejected value leaves the stored date unchanged.
                if (!EhUmaDataValida(value))
                {
                    throw DataInvalida;
                }
            }
        }

        public void SetData(DateTime data)
        {
            if (!EhUmaDataValida(MonteDataString(data)))
                throw DataInvalida;
        }

        public void SetData(String data)
        {
            if (!EhUmaDataValida(data))
                throw DataInvalida;
        }

        public void SetData(Int32 data)
        {
            ValideDataInteira(data);
        }

        public SabreData(DateTime data)
        {
            if (!EhUmaDataValida(MonteDataString(data)))
                throw DataInvalida;
        }

        private string MonteDataString(DateTime data)
        {
            // This builds the day-first text that EhUmaDataValida parses, for example 15/03/2024.
            return data.Day.ToString("00") + "/" + data.Month.ToString("00") + "/" + data.Year.ToString("00");
        }

        private void ValideDataInteira(int data)
        {
            if (data.ToString().Length != TAMANHO_DATA_INTEIRA)
                throw DataInvalida;
            // 20240315 is rearranged to "15/03/2024". Eight digits that do not form a real date,
            // such as 20241332, fail the parse.
            if (!EhUmaDataValida(data.ToString().Substring(6, 2) + "/" + data.ToString().Substring(4, 2) + "/" + data.ToString().Substring(0, 4)))
                throw DataInvalida;
        }
        public SabreData(Int32 data)
        {
            ValideDataInteira(data);
        }

        public SabreData(String data)
        {
            if (!EhUmaDataValida(data))
                throw DataInvalida;
        }

        public int getDia()
        {
            return _data.Day;
        }

        public int getMes()
        {
            return this._data.Month;
        }

        public int getAno()
        {
            return this._data.Year;
        }

        public void AdicioneDias(int dias)
        {
            this._data = this._data.AddDays(dias);
        }

        public void AdicioneAno(int ano)
        {
            this._data = this._data.AddYears(ano);
        }

        public void AdicioneMes(int mes)
        {
            this._data = this._data.AddMonths(mes);
        }

        public int ToBd()
        {
            // The reverse of the integer form: 15/03/2024 gives 20240315.
            return int.Parse(_data.ToString("yyyyMMdd"));
            
        }

        public string ToExtenso()
        {
            // The month number selects the item of EnumeradorMes whose description is written out,
            // giving text such as "15 de <month> de 2024".
            return _data.Day.ToString("00") + " de " + EnumeradorMes.ObtenhaItem(int.Parse(_data.Month.ToString("00"))).Descricao + " de " + _data.Year.ToString("00");
        }

        public string ToShortDate()
        {
            return _data.ToString("dd/MM/yyyy");
        }

        public DateTime ToDateTime()
        {
            return this._data;
        }

        public string ToInterfaceMask()
        {
            return _data.Day.ToString("00") + "/" + _data.Month.ToString("00") + "/" + _data.Year.ToString("0000");
        }

        public DateTime DateTime
        {
            get { return this._data; }
        }

        public static implicit operator SabreData (int data)
        {
            return new SabreData(data);
        }

        public static implicit operator SabreData (string data)
        {
            return new SabreData(data);
        }

        /// <summary>
        /// The same text as ToInterfaceMask, for example "05/01/2024".
        /// </summary>
        public static explicit operator string(SabreData sabreData)
        {
            return sabreData.Data;
        }

        public static explicit operator int(SabreData sabreData)
        {
            return sabreData.ToBd();
        }

        /// <summary>
        /// The ordering operators read DateTime from both operands, so a null operand throws
        /// NullReferenceException.
        /// </summary>
        public static bool operator >(SabreData data1, SabreData data2)
        {
            return data1.DateTime > data2.DateTime;
        }

        public static bool operator <(SabreData data1, SabreData data2)
        {
            return data1.DateTime < data2.DateTime;
        }

        public static bool operator >=(SabreData data1, SabreData data2)
        {
            return data1.DateTime >= data2.DateTime;
        }

        public static bool operator <=(SabreData data1, SabreData data2)
        {
            return data1.DateTime <= data2.DateTime;
        }

        /// <summary>
        /// Equality compares the DateTime values, not the references; a null operand equals only
        /// another null.
        /// </summary>
        public static bool operator ==(SabreData data1, SabreData data2)
        {
            if (ReferenceEquals(data1, data2))
                return true;
            if (ReferenceEquals(data1, null) || ReferenceEquals(data2, null))
                return false;
            return data1.DateTime == data2.DateTime;
        }

        public static bool operator !=(SabreData data1, SabreData data2)
        {
            return !(data1 == data2);
        }

        public string ToInterface()
        {
            return _data.ToString("ddMMyyyy");
        }

        private bool EhUmaDataValida(string StrData)
        {
            // The pt-BR culture makes the parse read the day before the month, so "03/04/2024" is
            // 3 April.
            System.Globalization.CultureInfo Ci = new System.Globalization.CultureInfo("pt-br");
            try
            {
                this._data = DateTime.Parse(StrData, Ci.DateTimeFormat);
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
