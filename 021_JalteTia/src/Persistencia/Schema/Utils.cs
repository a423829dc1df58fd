/*
 * Translates provider-specific type codes to DbType and catalog type names to .NET types. The
 * static constructor fills three dictionaries, one each for SqlDbType, OdbcType and NpgsqlDbType,
 * and afterwards they are only read, by the matching GetDbType overload, which throws
 * ArgumentException for a code with no entry. ObtenhaTipo does not use the dictionaries and works
 * through a switch on the type name instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data;
using System.Data.Common;
using JalteTia.Persistencia.Schema.Npgsql;

namespace JalteTia.Persistencia.Schema
{
    public static class Utils
    {
        /// <summary>
        /// The three maps are private and written only during static construction, so their
        /// contents stay fixed once Utils is first used.
        /// </summary>
        private static Dictionary<SqlDbType, DbType> _sqlDataTypes;
        private static Dictionary<OdbcType, DbType> _odbcDataTypes;
        private static Dictionary<NpgsqlDbType, DbType> _pgsqlDataTypes;

        // Construtor estático, carrega antes de qualquer método ser chamado.
        static Utils()
        {
            // If any Add below throws, for instance on a repeated key, the static constructor
            // fails and every later use of Utils throws TypeInitializationException.
            IniciaDicionarioSqlServer();
            IniciaDicionarioOdbc();
            IniciaDicionarioPostgreSql();
        }

        /// <summary>
        /// Several PostgreSQL codes share one target: Bigint, Int8 and _Int8 all give Int64, and
        /// Box, Circle, Line and Polygon give Object. Each key may appear only once, since Add
        /// throws on a repeat.
        /// </summary>
        private static void IniciaDicionarioPostgreSql()
        {
            _pgsqlDataTypes = new Dictionary<NpgsqlDbType, DbType>();

            _pgsqlDataTypes.Add(NpgsqlDbType.Array, DbType.AnsiString);
            _pgsqlDataTypes.Add(NpgsqlDbType.Bigint, DbType.Int64);
            _pgsqlDataTypes.Add(NpgsqlDbType.Bit, DbType.Boolean);
            _pgsqlDataTypes.Add(NpgsqlDbType.Boolean, DbType.Boolean);
            _pgsqlDataTypes.Add(NpgsqlDbType.Box, DbType.Object);
            _pgsqlDataTypes.Add(NpgsqlDbType.Bytea, DbType.Binary);
            _pgsqlDataTypes.Add(NpgsqlDbType.Char, DbType.AnsiStringFixedLength);
            _pgsqlDataTypes.Add(NpgsqlDbType.Circle, DbType.Object);
            _pgsqlDataTypes.Add(NpgsqlDbType.Date, DbType.DateTime);
            _pgsqlDataTypes.Add(NpgsqlDbType.Double, DbType.Double);
            _pgsqlDataTypes.Add(NpgsqlDbType.Inet, DbType.String);
            _pgsqlDataTypes.Add(NpgsqlDbType.Integer, DbType.Int32);
            _pgsqlDataTypes.Add(NpgsqlDbType.Interval, DbType.String);
            _pgsqlDataTypes.Add(NpgsqlDbType.Line, DbType.Object);
            _pgsqlDataTypes.Add(NpgsqlDbType.LSeg, DbType.Object);
            _pgsqlDataTypes.Add(NpgsqlDbType.Money, DbType.Currency);
            _pgsqlDataTypes.Add(NpgsqlDbType.Numeric, DbType.Decimal);
            _pgsqlDataTypes.Add(NpgsqlDbType.Oidvector, DbType.Object);
            _pgsqlDataTypes.Add(NpgsqlDbType.Path, DbType.String);
            _pgsqlDataTypes.Add(NpgsqlDbType.Point, DbType.Object);
            _pgsqlDataTypes.Add(NpgsqlDbType.Polygon, DbType.Object);
            _pgsqlDataTypes.Add(NpgsqlDbType.Real, DbType.Double);
            _pgsqlDataTypes.Add(NpgsqlDbType.Refcursor, DbType.Object);
            _pgsqlDataTypes.Add(NpgsqlDbType.Smallint, DbType.Int16);
            _pgsqlDataTypes.Add(NpgsqlDbType.Text, DbType.String);
            _pgsqlDataTypes.Add(NpgsqlDbType.Time, DbType.Time);
            // Timestamp, TimestampTZ, TimeTZ and Abstime all map to DbType.Time, the same target
            // as Time.
            _pgsqlDataTypes.Add(NpgsqlDbType.Timestamp, DbType.Time);
            _pgsqlDataTypes.Add(NpgsqlDbType.TimestampTZ, DbType.Time);
            _pgsqlDataTypes.Add(NpgsqlDbType.TimeTZ, DbType.Time);
            _pgsqlDataTypes.Add(NpgsqlDbType.Uuid, DbType.Guid);
            _pgsqlDataTypes.Add(NpgsqlDbType.Varchar, DbType.AnsiString);
            _pgsqlDataTypes.Add(NpgsqlDbType.Int2, DbType.Int16);
            _pgsqlDataTypes.Add(NpgsqlDbType._Int2, DbType.Int16);
            _pgsqlDataTypes.Add(NpgsqlDbType.Int4, DbType.Int32);
            _pgsqlDataTypes.Add(NpgsqlDbType._Int4, DbType.Int32);
            _pgsqlDataTypes.Add(NpgsqlDbType.Int8, DbType.Int64);
            _pgsqlDataTypes.Add(NpgsqlDbType._Int8, DbType.Int64);
            _pgsqlDataTypes.Add(NpgsqlDbType._text, DbType.String);
            _pgsqlDataTypes.Add(NpgsqlDbType.Bool, DbType.Boolean);
            _pgsqlDataTypes.Add(NpgsqlDbType.Name, DbType.String);
            _pgsqlDataTypes.Add(NpgsqlDbType.Abstime, DbType.Time);
            _pgsqlDataTypes.Add(NpgsqlDbType.Oid, DbType.Guid);
            _pgsqlDataTypes.Add(NpgsqlDbType._Oid, DbType.Guid);
            _pgsqlDataTypes.Add(NpgsqlDbType.Anyarray, DbType.AnsiString);
            _pgsqlDataTypes.Add(NpgsqlDbType._float4, DbType.Double);
            _pgsqlDataTypes.Add(NpgsqlDbType.Float4, DbType.Double);
            _pgsqlDataTypes.Add(NpgsqlDbType.Xid, DbType.Guid);
            _pgsqlDataTypes.Add(NpgsqlDbType.Regtype, DbType.Int32);
            _pgsqlDataTypes.Add(NpgsqlDbType._Regtype, DbType.Int32);
            _pgsqlDataTypes.Add(NpgsqlDbType.Regproc, DbType.Int32);
            _pgsqlDataTypes.Add(NpgsqlDbType._Aclitem, DbType.Object);
            _pgsqlDataTypes.Add(NpgsqlDbType._Char, DbType.Byte);
            _pgsqlDataTypes.Add(NpgsqlDbType.int2vector, DbType.Object);
            _pgsqlDataTypes.Add(NpgsqlDbType.bpchar, DbType.Byte);
        }

        /// <summary>
        /// Holds 23 ODBC codes; OdbcType.Time has no entry, so GetDbType throws ArgumentException
        /// for it. Real maps to Single here, while the PostgreSQL map sends Real to Double.
        /// </summary>
        private static void IniciaDicionarioOdbc()
        {
            _odbcDataTypes = new Dictionary<OdbcType, DbType>();

            _odbcDataTypes.Add(OdbcType.BigInt, DbType.Int64);
            _odbcDataTypes.Add(OdbcType.Binary, DbType.Binary);
            _odbcDataTypes.Add(OdbcType.Bit, DbType.Boolean);
            _odbcDataTypes.Add(OdbcType.Char, DbType.AnsiStringFixedLength);
            _odbcDataTypes.Add(OdbcType.Date, DbType.Date);
            _odbcDataTypes.Add(OdbcType.DateTime, DbType.DateTime);
            _odbcDataTypes.Add(OdbcType.Decimal, DbType.Decimal);
            _odbcDataTypes.Add(OdbcType.Double, DbType.Double);
            _odbcDataTypes.Add(OdbcType.Image, DbType.Binary);
            _odbcDataTypes.Add(OdbcType.Int, DbType.Int32);
            _odbcDataTypes.Add(OdbcType.Numeric, DbType.Decimal);
            _odbcDataTypes.Add(OdbcType.NChar, DbType.StringFixedLength);
            _odbcDataTypes.Add(OdbcType.NText, DbType.String);
            _odbcDataTypes.Add(OdbcType.NVarChar, DbType.String);
            _odbcDataTypes.Add(OdbcType.Real, DbType.Single);
            _odbcDataTypes.Add(OdbcType.SmallDateTime, DbType.DateTime);
            _odbcDataTypes.Add(OdbcType.SmallInt, DbType.Int16);
            _odbcDataTypes.Add(OdbcType.Text, DbType.String);
            _odbcDataTypes.Add(OdbcType.Timestamp, DbType.Time);
            _odbcDataTypes.Add(OdbcType.TinyInt, DbType.Byte);
            _odbcDataTypes.Add(OdbcType.UniqueIdentifier, DbType.Guid);
            _odbcDataTypes.Add(OdbcType.VarBinary, DbType.Binary);
            _odbcDataTypes.Add(OdbcType.VarChar, DbType.AnsiString);
        }

        /// <summary>
        /// Holds 26 SqlDbType codes; Date, Time, DateTime2, DateTimeOffset and Structured are
        /// absent and make GetDbType throw.
        /// </summary>
        private static void IniciaDicionarioSqlServer()
        {
            _sqlDataTypes = new Dictionary<SqlDbType, DbType>();

            _sqlDataTypes.Add(SqlDbType.BigInt, DbType.Int64);
            _sqlDataTypes.Add(SqlDbType.Binary, DbType.Binary);
            _sqlDataTypes.Add(SqlDbType.Bit, DbType.Boolean);
            _sqlDataTypes.Add(SqlDbType.Char, DbType.AnsiStringFixedLength);
            _sqlDataTypes.Add(SqlDbType.DateTime, DbType.DateTime);
            _sqlDataTypes.Add(SqlDbType.Decimal, DbType.Decimal);
            _sqlDataTypes.Add(SqlDbType.Float, DbType.Double);
            _sqlDataTypes.Add(SqlDbType.Image, DbType.Binary);
            _sqlDataTypes.Add(SqlDbType.Int, DbType.Int32);
            _sqlDataTypes.Add(SqlDbType.Money, DbType.Currency);
            _sqlDataTypes.Add(SqlDbType.NChar, DbType.StringFixedLength);
            _sqlDataTypes.Add(SqlDbType.NText, DbType.String);
            _sqlDataTypes.Add(SqlDbType.NVarChar, DbType.String);
            _sqlDataTypes.Add(SqlDbType.Real, DbType.Single);
            _sqlDataTypes.Add(SqlDbType.SmallDateTime, DbType.DateTime);
            _sqlDataTypes.Add(SqlDbType.SmallInt, DbType.Int16);
            _sqlDataTypes.Add(SqlDbType.SmallMoney, DbType.Currency);
            _sqlDataTypes.Add(SqlDbType.Text, DbType.String);
            _sqlDataTypes.Add(SqlDbType.Timestamp, DbType.Time);
            _sqlDataTypes.Add(SqlDbType.TinyInt, DbType.Byte);
            _sqlDataTypes.Add(SqlDbType.Udt, DbType.Object);
            _sqlDataTypes.Add(SqlDbType.UniqueIdentifier, DbType.Guid);
            _sqlDataTypes.Add(SqlDbType.VarBinary, DbType.Binary);
            _sqlDataTypes.Add(SqlDbType.VarChar, DbType.AnsiString);
            _sqlDataTypes.Add(SqlDbType.Variant, DbType.Object);
            _sqlDataTypes.Add(SqlDbType.Xml, DbType.Xml);
        }

        /// <summary>
        /// Maps a catalog type name, compared case-sensitively and exactly, to a .NET type; any
        /// name not listed falls back to String. For example "int8" gives Int64 and "float8" gives
        /// String. A null argument throws NullReferenceException from ToString.
        /// </summary>
        public static Type ObtenhaTipo(object dataType)
        {
            // Only exact labels match: lowercase 'timestamp' and 'bool' are not listed and fall to
            // String, while 'Timestamp', 'timestamptz' and 'Boolean' are matched.
            switch (dataType.ToString())
            {
                case "varchar":
                case "text":
                case "bpchar":
                case "char":
                case "Char":
                    return typeof(String);
                case "Date":
                case "date":
                case "timestamptz":
                case "time":
                case "timetz":
                case "Timestamp":
                    return typeof(DateTime);
                case "decimal":
                case "Decimal":
                case "numeric":
                    return typeof(Decimal);
                case "int8":
                    return typeof(Int64);
                case "Integer":
                case "int2":
                case "int4":
                    return typeof(Int32);
                case "Boolean":
                    return typeof(Boolean);
                default:
                    return typeof(String);
            }
        }

        /// <summary>
        /// ContainsKey is checked first so an unmapped code raises ArgumentException naming it, for
        /// example SqlDbType.Date gives "Date SqlDbType currently not supported.", instead of the
        /// KeyNotFoundException the indexer would throw.
        /// </summary>
        public static DbType GetDbType(System.Data.SqlDbType sqlDbType)
        {
            if (!_sqlDataTypes.ContainsKey(sqlDbType))
            {
                throw new ArgumentException(string.Format("{0} SqlDbType currently not supported.", sqlDbType));
            }

            return _sqlDataTypes[sqlDbType];
        }
        /// <summary>
        /// Same lookup over the ODBC map: OdbcType.NVarChar gives DbType.String, and OdbcType.Time
        /// throws ArgumentException.
        /// </summary>
        public static DbType GetDbType(System.Data.Odbc.OdbcType odbcType)
        {
            if (!_odbcDataTypes.ContainsKey(odbcType))
            {
                throw new ArgumentException(string.Format("{0} OdbcType currently not supported.", odbcType));
            }

            return _odbcDataTypes[odbcType];
        }

        /// <summary>
        /// Same lookup over the PostgreSQL map: NpgsqlDbType._Int4 gives DbType.Int32, as Int4
        /// does.
        /// </summary>
        public static DbType GetDbType(NpgsqlDbType pgsqlType)
        {
            if (!_pgsqlDataTypes.ContainsKey(pgsqlType))
            {
                throw new ArgumentException(string.Format("{0} OdbcType currently not supported.", pgsqlType));
            }

            return _pgsqlDataTypes[pgsqlType];
        }
    }
}
