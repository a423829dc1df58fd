/*
 * Loads constraint metadata through the provider factory and uses it to mark columns as primary or
 * foreign keys. PreLoad opens a connection, runs one query and stores one SqlMetaConstraint per
 * row in RelationConstraints; PostLoad then sets a column's key flags from that list, so PreLoad
 * has to run first for any flag to become true.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Persistencia.Schema.Npgsql;

namespace JalteTia.Persistencia.Schema.Sqlsrv
{
    public class SqlMetaDatabase : BaseMetaDatabase
    {
        public SqlMetaDatabase(ProvedorDeFabrica provedorDeFabrica, DbConnectionStringBuilder dbConnectionStringBuilder)
            : base(provedorDeFabrica, dbConnectionStringBuilder)
        {
            // Starting with an empty list means PostLoad before PreLoad finds nothing: Any returns
            // false and both flags are set to false.
            RelationConstraints = new List<IConstraint>();
        }

        protected override void PreLoad()
        {
            // Método, para preencher todas as constraints.

            using (DbConnection conn = InnerDbProviderFactory.CreateConnection())
            {
                conn.ConnectionString = ConnectionString;
                conn.Open();

                DbCommand cmd = InnerDbProviderFactory.CreateCommand();
                cmd.CommandText = new NpgsqlCommands().Instancia.ObtenhaQueryConstraintsReferences();
                cmd.Connection = conn;

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Tabela is set before Coluna, and TabelaReferencia before
                        // ColunaReferencia, because each column lookup is given the table assigned
                        // just above.
                        IConstraint iConstraint = new SqlMetaConstraint();

                        // Primeira coisa atribui o nome para constraint, no objeto do tipo SqlMetaConstraint.
                        iConstraint.Nome = reader["CONSTRAINT_NAME"].ToString();
                        iConstraint.Tabela = ObtenhaTabela(reader["TABLE_NAME"].ToString());
                        iConstraint.Coluna = ObtenhaColuna(iConstraint.Tabela, reader["COLUMN_NAME"]);

                        iConstraint.TipoConstraint = ObtenhaTipoConstraint(reader["CONSTRAINT_TYPE"]);
                        iConstraint.TabelaReferencia = ObtenhaTabela(reader["REFERENCE_TABLE_NAME"]);
                        iConstraint.ColunaReferencia = ObtenhaColuna(iConstraint.TabelaReferencia, reader["REFERENCE_COLUMN_NAME"]);

                        RelationConstraints.Add(iConstraint as SqlMetaConstraint);
                    }
                }
            }
        }

        public override void Load()
        {
           
        }

        protected override void PostLoad(IColuna column)
        {
            // A column found in both a primary key and a foreign key gets both flags; matching
            // relies on the column's own Equals.
            column.IsPrimaryKey = this.RelationConstraints.Any(c => c.TipoConstraint.Equals(ConstraintType.PRIMARY_KEY)
                && column.Equals(c.Coluna));
            column.IsForeignKey = this.RelationConstraints.Any(c => c.TipoConstraint.Equals(ConstraintType.FOREIGN_KEY)
                && column.Equals(c.Coluna));
        }

        public override IColuna ObtenhaColuna(IEntidade table, object p)
        {
            return null;
        }

        public override IEntidade ObtenhaTabela(object p)
        {
            return null;
        }

        /// <summary>
        /// Matches the text exactly, case included: FOREIGN KEY gives FOREIGN_KEY, while
        /// PRIMARY_KEY with an underscore, or a database NULL, whose ToString is empty, gives
        /// NENHUM.
        /// </summary>
        private ConstraintType ObtenhaTipoConstraint(object tipo)
        {
            switch (tipo.ToString())
            {
                case "PRIMARY KEY": return ConstraintType.PRIMARY_KEY;
                case "FOREIGN KEY": return ConstraintType.FOREIGN_KEY;
                case "UNIQUE": return ConstraintType.UNIQUE;
                case "CHECK": return ConstraintType.CHECK;
                default: return ConstraintType.NENHUM;
            }
        }
    }
}
