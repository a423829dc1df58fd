/*
 * Describes one column read from a PostgreSQL schema. It exposes the inherited name, type and
 * owning-table fields through the base column API.
 */
using System;
using JalteTia.Persistencia.Interfaces;

namespace JalteTia.Persistencia.Schema.Npgsql
{
    public class NpgsqlMetaColumn : BaseMetaColumn
    {
        public override string ColumnName
        {
            get { return _nome; }
        }

        /// <summary>
        /// Reads the name of the inherited owning table, so that table must be set before this
        /// property is read.
        /// </summary>
        public override string TableName
        {
            get { return _tabela.Nome; }
        }

        public override string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public override Type Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
    }
}
