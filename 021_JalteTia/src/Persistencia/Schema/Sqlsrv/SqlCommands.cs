/*
 * Holds a SQL Server query, built once when the class is initialized, that lists each key
 * constraint column with its table and type.
 */
using System.Linq;
using System.Text;
using System.Data.SqlClient;

namespace JalteTia.Persistencia.Schema.Sqlsrv
{
    public static class SqlCommands
    {
        #region Adicionais (não constantes) Members
        /// <summary>
        /// Format fills the three bracketed aliases with TABLE_NAME, COLUMN_NAME and
        /// CONSTRAINT_TYPE; Replace turns PRIMARY KEY into PRIMARY_KEY, and the sysdiagrams table
        /// is filtered out.
        /// </summary>
        public static readonly string SELECT_CONSTRAINTS_KEYS = string.Format(new StringBuilder().
            Append("SELECT INFORMATION_SCHEMA.TABLE_CONSTRAINTS.TABLE_NAME as [{0}], ")
            .Append("INFORMATION_SCHEMA.KEY_COLUMN_USAGE.COLUMN_NAME as [{1}], ")
            .Append("Replace(INFORMATION_SCHEMA.TABLE_CONSTRAINTS.CONSTRAINT_TYPE,' ', '_') as [{2}] ")
            .Append("FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS ")
            .Append("INNER JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE ON ")
            .Append("INFORMATION_SCHEMA.TABLE_CONSTRAINTS.CONSTRAINT_NAME = INFORMATION_SCHEMA.KEY_COLUMN_USAGE.CONSTRAINT_NAME")
            .Append(" WHERE INFORMATION_SCHEMA.TABLE_CONSTRAINTS.TABLE_NAME <> N'sysdiagrams' ORDER BY INFORMATION_SCHEMA.TABLE_CONSTRAINTS.TABLE_NAME ASC")
            .ToString(), "TABLE_NAME", "COLUMN_NAME", "CONSTRAINT_TYPE");
        #endregion
    }
}
