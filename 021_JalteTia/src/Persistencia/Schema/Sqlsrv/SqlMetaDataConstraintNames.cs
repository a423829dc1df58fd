namespace JalteTia.Persistencia.Schema.Sqlsrv
{
    /// <summary>Coluna que possui o nome da constraint para o SQL Server 
    ///</summary>
    public static class SqlMetaDataConstraintNames
    {
        /// <summary>
        /// Upper-case result column names read from SQL Server constraint metadata.
        /// </summary>
        internal const string ConstraintName = "CONSTRAINT_NAME";
        internal const string ConstraintType = "CONSTRAINT_TYPE";
        internal const string TableName = "TABLE_NAME";
        internal const string ColumnName = "COLUMN_NAME";
        internal const string ReferenceTableName = "REFERENCE_TABLE_NAME";
        internal const string ReferenceColumnName = "REFERENCE_COLUMN_NAME";
    }
}
