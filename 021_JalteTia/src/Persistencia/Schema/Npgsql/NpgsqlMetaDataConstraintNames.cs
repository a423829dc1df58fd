/*
 * Constraint metadata column names, including the referenced table and column of a foreign key.
 * The class is public but its constants are internal, so code outside this assembly sees the class
 * but not the constants.
 */
namespace JalteTia.Persistencia.Schema.Npgsql
{
    /// <summary>Coluna que possui o nome da constraint para Npgsql 
    ///</summary>
    public static class NpgsqlMetaDataConstraintNames
    {
        internal const string ConstraintName        = "constraint_name";
        internal const string ConstraintType        = "constraint_type";
        internal const string TableName             = "table_name";
        internal const string ColumnName            = "column_name";
        internal const string ReferenceTableName    = "reference_table_name";
        internal const string ReferenceColumnName   = "reference_column_name";
    }
}
