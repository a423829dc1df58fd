/*
 * Uppercase SQL Server metadata column names. The class has no access modifier, so it is internal
 * by default. Where its counterpart has IsNotNull, this class has IsNullable.
 */
namespace JalteTia.Persistencia.Schema.Sqlsrv
{
    static class SqlMetaDataColumnNames
    {
        internal const string TableName = "TABLE_NAME";
        internal const string ColumnName = "COLUMN_NAME";
        internal const string DataType = "DATA_TYPE";
        internal const string IsNullable = "IS_NULLABLE";
        internal const string Length = "CHARACTER_MAXIMUM_LENGTH";
        internal const string Precision = "NUMERIC_PRECISION";
        internal const string Scale = "NUMERIC_SCALE";
        internal const string IsPrimaryKey = "IS_PRIMARY_KEY";
        internal const string IsForeignKey = "IS_FOREING_KEY";
    }
}
