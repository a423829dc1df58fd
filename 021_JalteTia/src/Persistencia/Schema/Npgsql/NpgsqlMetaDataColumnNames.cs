/*
 * Lowercase PostgreSQL metadata column names gathered under identifiers. Because they are const,
 * their values are inlined wherever they are used, so a change takes effect only when that code is
 * recompiled. The SQL Server class uses uppercase names under the same identifiers.
 */
namespace JalteTia.Persistencia.Schema.Npgsql
{
    internal static class NpgsqlMetaDataColumnNames
    {
        internal const string TableName = "table_name";
        internal const string ColumnName = "column_name";
        internal const string DataType = "data_type";
        internal const string IsNotNull = "notnull";
        internal const string Length = "character_maximum_length";
        internal const string Precision = "numeric_precision";
        internal const string Scale = "numeric_scale";
        internal const string IsPrimaryKey = "is_primary_key";
        internal const string IsForeignKey = "is_foreing_key";
    }
}
