/*
 * PostgreSQL type names with no explicit values, so each member's number is its declaration
 * position: Array = 0, Bigint = 1, Boolean = 2. Inserting a member before Xml would shift Xml and
 * every member after it by one, which changes any value that was stored or cast as an int. The
 * comma after bpchar is legal in C#.
 */
using System;

namespace JalteTia.Persistencia.Schema.Npgsql
{
    public enum NpgsqlDbType
    {
        Array,
        Bigint,
        Boolean,
        Box,
        Bytea,
        Circle,
        Char,
        Date,
        Double,
        Integer,
        Interval,
        Line,
        LSeg,
        Money,
        Numeric,
        Oidvector,
        Path,
        Point,
        Polygon,
        Real,
        Smallint,
        Text,
        Time,
        Timestamp,
        TimestampTZ,
        TimeTZ,
        Varchar,
        Refcursor,
        Inet,
        Bit,
        Uuid,
        Xml,
        Int2,
        _Int2,
        Int4,
        _Int4,
        Int8,
        _Int8,
        _text,
        Bool,
        Name,
        Abstime,
        Oid,
        _Oid,
        Anyarray,
        _float4,
        Float4,
        Xid,
        Regtype,
        _Regtype,
        Regproc,
        _Aclitem,
        _Char,
        int2vector,
        bpchar,
    }
}
