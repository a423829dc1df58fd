/*
 * Wraps an IDataReader so query results can be read row by row through typed getters that turn
 * database nulls into defaults. Proximo advances the reader, and ExisteProximo asks the connection
 * strategy. ObtenhaValores drains the remaining rows into lists. The typed getters read the
 * current row by name or position: each checks EhNulo, then fetches the value again and converts
 * it with Convert or ConverteEmData. Dispose disposes the wrapped reader.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using System.Data;
using JalteTia.Persistencia.Interfaces;
using Npgsql;

namespace JalteTia.Persistencia.Entidades
{
    class Cursor : JalteTia.Persistencia.Interfaces.ICursor
    {
        private IDataReader _cursor;
        private IEstrategiaConexao _estrategia;
        public Cursor(IDataReader cursor, IEstrategiaConexao estrategia) {
            _cursor = cursor;
            _estrategia = estrategia;
        }
        /// <summary>
        /// Must be called, and return true, before any getter reads the first row.
        /// </summary>
        public bool Proximo() {
            return _cursor.Read();
        }
        /// <summary>
        /// Detecting a next row is left to the IEstrategiaConexao given at construction, which
        /// receives the reader itself.
        /// </summary>
        public bool ExisteProximo() {
            return _estrategia.ExisteProximo(_cursor);
        }

        public IList<IList> ObtenhaValores()
        {
            IList<IList> Result = new List<IList>();
            // Starts from the reader's current position, so rows already consumed by Proximo are
            // not included. The reader is left past its last row. Each row becomes a list of raw
            // values in column order, with nulls kept as DBNull.Value.
            while (_cursor.Read())
            {
                var Linha = new List<Object>();
                for (int i = 0; i < _cursor.FieldCount; i++)
                {
                    Linha.Add(_cursor.GetValue(i));
                }
                Result.Add(Linha);
            }
            return Result;

        }

        public int RegistrosAfetados()
        {
            return _cursor.RecordsAffected;
        }

        public int QuantidadeCampos()
        {
            return _cursor.FieldCount;
        }

        public String ObtenhaNome(int posicaoDoCampo)
        {
            return _cursor.GetName(posicaoDoCampo);
        }
        public Type ObtenhaTipo(int posicaoDoCampo)
        {
            return _cursor.GetFieldType(posicaoDoCampo);
        }
        public Type ObtenhaTipo(string nomeDoCampo)
        {
            return _cursor.GetFieldType(_cursor.GetOrdinal(nomeDoCampo));
        }

        public Object ObtenhaValor(String nomeDoCampo)
        {
            return _cursor.GetValue(_cursor.GetOrdinal(nomeDoCampo));
        }
        public Object ObtenhaValor(Int32 posicaoDoCampo)
        {
            return _cursor.GetValue(posicaoDoCampo);
        }

        public Int32 ObtenhaInteiro(String nomeDoCampo)
        {
            // Null gives 0. Otherwise Convert.ToInt32 applies, so the string "42" gives 42 and a
            // non-numeric string throws.
            return EhNulo(nomeDoCampo) ? 0 : Convert.ToInt32(ObtenhaValor(nomeDoCampo));
        }
        public Int32 ObtenhaInteiro(Int32 posicaoDoCampo)
        {
            return EhNulo(posicaoDoCampo) ? 0 : Convert.ToInt32(ObtenhaValor(posicaoDoCampo));
        }

        public Int16 ObtenhaShort(Int32 posicaoDoCampo)
        {
            return EhNulo(posicaoDoCampo) ? (short)0 : Convert.ToInt16(ObtenhaValor(posicaoDoCampo));
        }
        public Int16 ObtenhaShort(String nomeDoCampo)
        {
            return EhNulo(nomeDoCampo) ? (short)0 : Convert.ToInt16(ObtenhaValor(nomeDoCampo));
        }

        public Int64 ObtenhaLongo(String nomeDoCampo)
        {
            return EhNulo(nomeDoCampo) ? 0 : Convert.ToInt64(ObtenhaValor(nomeDoCampo));
        }
        public Int64 ObtenhaLongo(Int32 posicaoDoCampo)
        {
            return EhNulo(posicaoDoCampo) ? 0 : Convert.ToInt64(ObtenhaValor(posicaoDoCampo));
        }

        public String ObtenhaString(String nomeDoCampo)
        {
            // A null column yields String.Empty rather than null.
            return EhNulo(nomeDoCampo) ? String.Empty : Convert.ToString(ObtenhaValor(nomeDoCampo));
        }
        public String ObtenhaString(Int32 posicaoDoCampo)
        {
            return EhNulo(posicaoDoCampo) ? String.Empty : Convert.ToString(ObtenhaValor(posicaoDoCampo));
        }

        public Double ObtenhaDouble(String nomeDoCampo)
        {
            return EhNulo(nomeDoCampo) ? 0 : Convert.ToDouble(ObtenhaValor(nomeDoCampo));
        }
        public Double ObtenhaDouble(Int32 posicaoDoCampo)
        {
            return EhNulo(posicaoDoCampo) ? 0 : Convert.ToDouble(ObtenhaValor(posicaoDoCampo));
        }

        public Decimal ObtenhaDecimal(String nomeDoCampo)
        {
            // Null yields zero with scale 2, which is 0.00. A value whose text is empty converts
            // as "0", and anything else goes to Convert.ToDecimal.
            return EhNulo(nomeDoCampo) ? new Decimal(0, 0, 0, false, 2) : Convert.ToDecimal(String.IsNullOrEmpty(ObtenhaValor(nomeDoCampo).ToString()) ? "0" : ObtenhaValor(nomeDoCampo));
        }
        public Decimal ObtenhaDecimal(Int32 posicaoDoCampo)
        {
            return EhNulo(posicaoDoCampo) ? new Decimal(0, 0, 0, false, 2) : Convert.ToDecimal(ObtenhaValor(posicaoDoCampo));
        }

        public Boolean ObtenhaBoleano(String nomeDoCampo)
        {
            if (EhNulo(nomeDoCampo)) return false;
            var Tipo = ObtenhaValor(nomeDoCampo).GetType();
            var Valor = ObtenhaValor(nomeDoCampo);
            // The result depends on the runtime type. A short, int or long is true only when it
            // equals 1. A string or char is true only for "S" or "1". A bool is returned as is,
            // and any other type, such as a decimal 1, gives false.
            if (Tipo.Equals(typeof(short))) return int.Parse(Valor.ToString()).Equals(1);
            if (Tipo.Equals(typeof(int)) || Tipo.Equals(typeof(long))) return long.Parse(Valor.ToString()).Equals(1);
            if (Tipo.Equals(typeof(String)) || Tipo.Equals(typeof(char)) || Tipo.Equals(typeof(string))) return Valor.ToString().Equals("S") || Valor.ToString().Equals("1") ? true : false;
            if (Tipo.Equals(typeof(bool))) return (bool)Valor;
            return false;
        }
        public Boolean ObtenhaBoleano(Int32 posicaoDoCampo)
        {
            if (EhNulo(posicaoDoCampo)) return false;
            var Tipo = ObtenhaValor(posicaoDoCampo).GetType();
            var Valor = ObtenhaValor(posicaoDoCampo);
            // Same rules as the name-based overload.
            if (Tipo.Equals(typeof(short))) return int.Parse(Valor.ToString()).Equals(1);
            if (Tipo.Equals(typeof(int)) || Tipo.Equals(typeof(long))) return long.Parse(Valor.ToString()).Equals(1);
            if (Tipo.Equals(typeof(String)) || Tipo.Equals(typeof(char)) || Tipo.Equals(typeof(string))) return Valor.ToString().Equals("S") || Valor.ToString().Equals("1") ? true : false;
            if (Tipo.Equals(typeof(bool))) return (bool)Valor;
            return false;
        }

        public DateTime ObtenhaData(String nomeDoCampo)
        {
            // A null column gives DateTime.MinValue.
            return EhNulo(nomeDoCampo) ? DateTime.MinValue : ConverteEmData(ObtenhaValor(nomeDoCampo));
        }
        public DateTime ObtenhaData(Int32 posicaoDoCampo)
        {
            return EhNulo(posicaoDoCampo) ? DateTime.MinValue : ConverteEmData(ObtenhaValor(posicaoDoCampo));
        }

        /// <summary>
        /// Only DBNull.Value counts as null. Each getter therefore reads the value once here and
        /// again for the conversion.
        /// </summary>
        public Boolean EhNulo(String nomeDoCampo)
        {
            object campo = ObtenhaValor(nomeDoCampo);
            return (campo == DBNull.Value);
        }
        public Boolean EhNulo(Int32 posicaoDoCampo)
        {
           object campo = ObtenhaValor(posicaoDoCampo);
           return (campo == DBNull.Value);
        }

        public void Dispose()
        {
            _cursor.Dispose();
        }

       
        private static DateTime ConverteEmData(Object valor)
        {
            if (valor is DateTime) return Convert.ToDateTime(valor);
            // A time-of-day column comes back as a TimeSpan: that time on the first day.
            if (valor is TimeSpan) return new DateTime(((TimeSpan)valor).Ticks);
            
            // Any other value is read as an integer in the yyyyMMdd form that
            // AjustadorComandoAbstrato.TrateValor writes: four year digits, then two for the month
            // and two for the day. Fewer than eight digits make Substring throw, and out-of-range
            // parts make the DateTime constructor throw.
            var data = Convert.ToInt32(valor).ToString();
            int ano = Int32.Parse(data.Substring(0, 4));
            int mês = Int32.Parse(data.Substring(4, 2));
            int dia = Int32.Parse(data.Substring(6, 2));
            return new DateTime(ano, mês, dia);
        }

    }
}
