/*
 * Describes one PostgreSQL table: its name, plus a column list that is created lazily on first
 * access so callers can add columns without null checks.
 */
using System.Collections.Generic;
using JalteTia.Persistencia.Interfaces;

namespace JalteTia.Persistencia.Schema.Npgsql
{
    public class NpgsqlMetaTable: BaseMetaTable
    {
        public override string TableName
        {
            get { return _nome; }
        }

        /// <summary>
        /// The getter goes through TableName, which reads the same field the setter writes.
        /// </summary>
        public override string Nome
        {
            get { return TableName; }
            set { _nome = value; }
        }

        public override IList<IColuna> Colunas
        {
            get
            {
                return this._columns ?? (this._columns = new List<IColuna>());
            }
            set
            {
                _columns = value;
            }
        }
    }
}
