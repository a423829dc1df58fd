/*
 * Loads PostgreSQL schema metadata into tables, columns and constraints using the provider factory
 * handed to the base class. Load runs in a fixed order: PreLoad fills Tables, PostLoad reads each
 * table's columns, and CarregueConstraints reads each table's constraints. That order matters
 * because constraint loading resolves table and column names against what was already loaded.
 * Every constraint is also added to RelationConstraints, which the column PostLoad uses to set key
 * flags. Each step opens its own connection, so N tables cost 1 + 2N connections.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using JalteTia.Persistencia.Interfaces;

namespace JalteTia.Persistencia.Schema.Npgsql
{
    public class NpgsqlMetaDatabase : BaseMetaDatabase
    {
        public NpgsqlMetaDatabase(ProvedorDeFabrica provedorDeFabrica, DbConnectionStringBuilder dbConnectionStringBuilder)
            : base(provedorDeFabrica, dbConnectionStringBuilder)
        {
            RelationConstraints = new List<IConstraint>();
        }

        protected override void PreLoad()
        {
            // The connection is disposed by the using block. The command and reader rely on it
            // staying open until their own blocks end.
            using (DbConnection cnn = InnerDbProviderFactory.CreateConnection())
            {
                cnn.ConnectionString = ConnectionString;
                cnn.Open();

                DbCommand cmd = InnerDbProviderFactory.CreateCommand();
                cmd.CommandText = new NpgsqlCommands().Instancia.QueryToTables();
                cmd.Connection = cnn;

                using (DbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        IEntidade mt = new NpgsqlMetaTable();
                        mt.Nome = dr["table_name"].ToString();
                        Tables.Add(mt as NpgsqlMetaTable);
                    }
                }
            }
        }

        /// <summary>
        /// Constraints come last: ObtenhaTabela searches Tables and ObtenhaColuna searches each
        /// table's Colunas, so a constraint read earlier could not resolve its referenced table or
        /// column and would get null.
        /// </summary>
        public override void Load()
        {
            PreLoad();

            foreach (IEntidade t in this.Tables)
                this.PostLoad(t);

            foreach (IEntidade t in this.Tables)
                this.CarregueConstraints(t);
        }

        /// <summary>
        /// Returns null for a null table or an empty name. A DBNull value converts to an empty
        /// string, so a missing reference column yields null. The match uses string.Equals(object),
        /// which succeeds only when p is a string with the same exact, case-sensitive value.
        /// </summary>
        public override IColuna ObtenhaColuna(IEntidade table, object p)
        {
            if (table == null || string.IsNullOrEmpty(p.ToString()))
                return null;
            return table.Colunas.FirstOrDefault(c => c.Nome.Equals(p));
        }

        /// <summary>
        /// FirstOrDefault returns null when no loaded table has this name, for example when
        /// reference_table_name is DBNull.
        /// </summary>
        public override IEntidade ObtenhaTabela(object p)
        {
            return Tables.FirstOrDefault(t => t.Nome.Equals(p));
        }

        /// <summary>
        /// Matches exact, case-sensitive text. For example, "FOREIGN KEY" gives FOREIGN_KEY, while
        /// "foreign key" or any unknown value gives NENHUM.
        /// </summary>
        private ConstraintType ObtenhaTipoConstraint(object tipo)
        {
            switch (tipo.ToString())
            {
                case "PRIMARY KEY":
                    return ConstraintType.PRIMARY_KEY;
                case "FOREIGN KEY":
                    return ConstraintType.FOREIGN_KEY;
                case "UNIQUE":
                    return ConstraintType.UNIQUE;
                case "CHECK":
                    return ConstraintType.CHECK;
                default:
                    return ConstraintType.NENHUM;
            }
        }

        /// <summary>
        /// Adds one column per row returned by the column query. bool.Parse accepts only "True" or
        /// "False" text, ignoring case, and throws FormatException for anything else.
        /// </summary>
        protected override void PostLoad(IEntidade table)
        {
            using (DbConnection cnn = InnerDbProviderFactory.CreateConnection())
            {
                cnn.ConnectionString = ConnectionString;
                cnn.Open();

                DbCommand cmd = InnerDbProviderFactory.CreateCommand();
                cmd.CommandText = new NpgsqlCommands().Instancia.QueryToColumnsTable(table);
                cmd.Connection = cnn;

                using (DbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        IColuna mc = new NpgsqlMetaColumn();
                        mc.Nome = dr["column_name"].ToString();
                        mc.Tipo = Utils.ObtenhaTipo(dr["data_type"]);
                        mc.Obrigatorio = bool.Parse(dr["notnull"].ToString());
                        table.Colunas.Add(mc as NpgsqlMetaColumn);
                    }
                }
            }
        }

        /// <summary>
        /// Needs RelationConstraints filled first. Matching uses column.Equals against each
        /// constraint's column, which was resolved from the same loaded column objects.
        /// </summary>
        protected override void PostLoad(IColuna column)
        {
            column.IsPrimaryKey = this.RelationConstraints.Any(c => c.TipoConstraint.Equals(ConstraintType.PRIMARY_KEY)
                && column.Equals(c.Coluna));
            // A column counts as foreign key when it is the referencing side of a foreign key, not
            // the referenced side.
            column.IsForeignKey = this.RelationConstraints.Any(c => c.TipoConstraint.Equals(ConstraintType.FOREIGN_KEY)
                && column.Equals(c.Coluna));
        }

        /// <summary>
        /// The owning table is looked up again by the row's table_name rather than taken from the
        /// table argument. The constraint is then added both to that table and to the database-wide
        /// RelationConstraints list.
        /// </summary>
        private void CarregueConstraints(IEntidade table)
        {
            using (DbConnection cnn = InnerDbProviderFactory.CreateConnection())
            {
                cnn.ConnectionString = ConnectionString;
                cnn.Open();

                DbCommand cmd = InnerDbProviderFactory.CreateCommand();
                cmd.CommandText = new NpgsqlCommands().Instancia.ObtenhaQueryConstraintsParaTabela(table);
                cmd.Connection = cnn;

                using (DbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        IConstraint mc = new NpgsqlMetaConstraint();
                        mc.Nome = dr["constraint_name"].ToString();
                        mc.Tabela = ObtenhaTabela(dr["table_name"].ToString());
                        mc.Coluna = ObtenhaColuna(mc.Tabela, dr["column_name"]);
                        mc.TipoConstraint = ObtenhaTipoConstraint(dr["constraint_type"]);
                        mc.TabelaReferencia = ObtenhaTabela(dr["reference_table_name"]);
                        mc.ColunaReferencia = ObtenhaColuna(mc.TabelaReferencia, dr["reference_column_name"]);

                        table.Constraints.Add(mc as NpgsqlMetaConstraint);
                        RelationConstraints.Add(mc as NpgsqlMetaConstraint);
                    }
                }
            }
        }

    }
}
