/*
 * Builds PostgreSQL catalog queries as strings for listing tables, columns and constraints;
 * nothing here opens a connection or runs SQL. Each method writes a template with numbered
 * placeholders and fills them with string.Format, mostly with fixed lowercase aliases such as
 * table_name and column_name, so the reader that consumes the rows sees those column names. Table
 * names taken from an IEntidade pass through Escape before they go inside a quoted literal. The
 * constructor fills Instancia, which SqlMetaDatabase reads to reach these queries.
 */
using System;
using System.Linq;
using System.Text;
using JalteTia.Persistencia.Interfaces;

namespace JalteTia.Persistencia.Schema.Npgsql
{
    public class NpgsqlCommands : BaseMetaCommand
    {
        private readonly object objLock = new object();

        public NpgsqlCommands()
        {
            lock (objLock)
            {
                // Leaves Instancia unchanged when it already holds an object, and otherwise points
                // it at this instance.
                Instancia = Instancia ?? this;
            }
        }

        // Duplica as aspas simples para que o valor não encerre o literal SQL.
        private static string Escape(string valor)
        {
            // A null name stays null, and string.Format writes a null argument as an empty string;
            // for example d'agua becomes d''agua, which PostgreSQL reads back as d'agua inside the
            // quotes.
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Lists every constraint in the public schema with its key column and, for foreign keys,
        /// the table and column of the referenced unique or primary key; the left joins keep
        /// constraints that have no key column or no referenced key, leaving those fields null.
        /// </summary>
        public override string ObtenhaQueryConstraintsReferences()
        {
            string selectReferences = new StringBuilder()
                .Append("SELECT tc.constraint_name as {3},")
                .Append("tc.constraint_type as {2},")
                .Append("tc.table_name AS {0},")
                .Append("kcu.column_name AS {1},")
                .Append("ccu.table_name AS  {4},")
                .Append("ccu.column_name AS {5} ")
                .Append("FROM information_schema.table_constraints tc ")
                .Append("LEFT JOIN information_schema.key_column_usage kcu ")
                .Append("ON tc.constraint_catalog = kcu.constraint_catalog ")
                .Append("AND tc.constraint_schema = kcu.constraint_schema ")
                .Append("AND tc.constraint_name = kcu.constraint_name ")
                .Append("LEFT JOIN information_schema.referential_constraints rc ")
                .Append("ON tc.constraint_catalog = rc.constraint_catalog ")
                .Append("AND tc.constraint_schema = rc.constraint_schema ")
                .Append("AND tc.constraint_name = rc.constraint_name ")
                .Append("LEFT JOIN information_schema.constraint_column_usage ccu ")
                .Append("ON rc.unique_constraint_catalog = ccu.constraint_catalog ")
                .Append("AND rc.unique_constraint_schema = ccu.constraint_schema ")
                .Append("AND rc.unique_constraint_name = ccu.constraint_name ")
                .Append("WHERE tc.constraint_schema = '{6}' ")
                .Append("ORDER BY {0}").ToString();


            // Arguments 0 to 5 are the result aliases and argument 6 is the schema, so the filter
            // becomes tc.constraint_schema = 'public' and rows are ordered by table_name.
            return string.Format(selectReferences, "table_name", "column_name", "constraint_type", "constraint_name", "reference_table_name", "reference_column_name", "public");
        }


        /// <summary>
        /// Reads pg_constraint directly and turns the one-letter contype into the words
        /// information_schema uses; a contype with no WHEN branch comes out as NULL. With a null
        /// tabela the WHERE text is left out and constraints of every table are returned.
        /// </summary>
        public override string ObtenhaQueryConstraintsReferences(IEntidade tabela)
        {
            string query = new StringBuilder()
                .Append("SELECT c.conname AS {0},")
                .Append("CASE c.contype ")
                .Append("WHEN 'c' THEN 'CHECK' ")
                .Append("WHEN 'f' THEN 'FOREIGN KEY' ")
                .Append("WHEN 'p' THEN 'PRIMARY KEY' ")
                .Append("WHEN 'u' THEN 'UNIQUE' ")
                .Append("END AS {1}, ")
                .Append("t.relname AS {2}, ")
                .Append("t2.relname AS {3} ") // Nulo tem constraint que não é foreign key, não tem tabela referência, é de check, not null ou primary
                .Append("FROM pg_constraint c ")
                .Append("LEFT JOIN pg_class t  ON c.conrelid  = t.oid ")
                .Append("LEFT JOIN pg_class t2 ON c.confrelid = t2.oid ")
                .Append((tabela == null) ? "" : "WHERE t.relname = '{6}'")
                .Append(" ORDER BY {2}")
                .ToString();

            return string.Format(query, "constraint_name", "constraint_type", "table_name", "column_name", "reference_table_name", "reference_column_name", (tabela == null) ? "" : Escape(tabela.Nome));
        }

        /// <summary>
        /// Lists the columns of the named relation with type name, attlen and NOT NULL flag. attnum
        /// &gt; 0 drops the system columns, which PostgreSQL numbers below zero; attlen is -1 for
        /// variable-length types such as varchar and text. The relation is matched by relname
        /// alone, in any schema.
        /// </summary>
        public override string QueryToColumnsTable(IEntidade table)
        {
            string selectColumns = new StringBuilder()
                .Append("SELECT a.attname AS {0},t.typname AS {1},")
                .Append("a.attlen AS {2}, a.attnotnull AS {3} ")
                .Append("FROM pg_class c,pg_attribute a,pg_type t ")
                .Append(string.Format("WHERE c.relname = '{0}' ", Escape(table.Nome)))
                .Append("AND a.attnum > 0 AND a.attrelid = c.oid AND a.atttypid = t.oid ORDER BY {0};")
                .ToString();

            return string.Format(selectColumns, "column_name", "data_type", "character_maximum_length", "notnull");
        }

        /// <summary>
        /// Returns ordinary tables only, views excluded, from every schema except pg_catalog and
        /// information_schema, so tables outside public are listed too.
        /// </summary>
        public override string QueryToTables()
        {
            string selectTables = new StringBuilder()
                .Append("SELECT table_name AS {0} FROM information_schema.tables ")
                .Append("WHERE table_type = 'BASE TABLE' AND table_schema NOT IN ('pg_catalog', 'information_schema') ")
                .Append("ORDER BY {0}")
                .ToString();

            return string.Format(selectTables, "table_name");
        }

        /// <summary>
        /// Pairs each key constraint with its columns and turns the space in constraint_type into
        /// an underscore, so PRIMARY KEY comes back as PRIMARY_KEY. The inner join drops
        /// constraints with no key column, such as CHECK.
        /// </summary>
        public override string ObtenhaQueryConstraitKeys()
        {
            string selectConstraints = new StringBuilder()
            .Append("SELECT tc.{0} as {0}, ")
            .Append("kcu.{1} as {1}, ")
            .Append("Replace(tc.{2},' ', '_') as {2}")
            .Append(" FROM information_schema.table_constraints tc ")
            .Append("INNER JOIN information_schema.key_column_usage kcu ON ")
            .Append("tc.{3} = kcu.{3}")
            .Append(" WHERE tc.{0} <> N'sysdiagrams' ")
            .Append("ORDER BY tc.{0}")
            .ToString();

            return string.Format(selectConstraints, "table_name", "column_name", "constraint_type", "constraint_name");
        }

        /// <summary>
        /// Same joins as the parameterless overload, limited to one table, the public schema and
        /// one constraint type. The enum name is turned back into catalog text by replacing
        /// underscores with spaces: FOREIGN_KEY becomes 'FOREIGN KEY'.
        /// </summary>
        public override string ObtenhaQueryConstraintsParaTabela(IEntidade table, Enum ctype)
        {
            string query = new StringBuilder()
                .Append("SELECT tc.constraint_name as {3},")
                .Append("tc.constraint_type as {2},")
                .Append("tc.table_name AS {0},")
                .Append("kcu.column_name AS {1},")
                .Append("ccu.table_name AS  {4},")
                .Append("ccu.column_name AS {5} ")
                .Append("FROM information_schema.table_constraints tc ")
                .Append("LEFT JOIN information_schema.key_column_usage kcu ")
                .Append("ON tc.constraint_catalog = kcu.constraint_catalog ")
                .Append("AND tc.constraint_schema = kcu.constraint_schema ")
                .Append("AND tc.constraint_name = kcu.constraint_name ")
                .Append("LEFT JOIN information_schema.referential_constraints rc ")
                .Append("ON tc.constraint_catalog = rc.constraint_catalog ")
                .Append("AND tc.constraint_schema = rc.constraint_schema ")
                .Append("AND tc.constraint_name = rc.constraint_name ")
                .Append("LEFT JOIN information_schema.constraint_column_usage ccu ")
                .Append("ON rc.unique_constraint_catalog = ccu.constraint_catalog ")
                .Append("AND rc.unique_constraint_schema = ccu.constraint_schema ")
                .Append("AND rc.unique_constraint_name = ccu.constraint_name ")
                .Append("WHERE tc.table_name = '{6}' ")
                .Append("AND tc.constraint_schema = '{7}' ")
                .Append("AND tc.constraint_type = '{8}' ")
                .Append("ORDER BY {0}")
                .ToString();

            return string.Format(query, "table_name", "column_name", "constraint_type", "constraint_name", "reference_table_name", "reference_column_name", Escape(table.Nome), "public", ctype.ToString().Replace('_', ' '));
        }

        /// <summary>
        /// Lists the foreign keys of one table, one row per key column. generate_series walks
        /// positions 1 to array_upper(conkey, 1), and conkey[i] and confkey[i] at the same position
        /// give the local and referenced column numbers: a key (a, b) referencing (x, y) yields a
        /// to x and b to y. With contype fixed to 'f' the CASE always gives FOREIGN KEY.
        /// </summary>
        public override string ObtenhaQueryConstraintsParaTabela(IEntidade table)
        {
            string query = new StringBuilder()
            .Append("SELECT DISTINCT ss2.conname AS {3},")
            .Append("CASE ss2.contype WHEN 'c' THEN 'CHECK' WHEN 'f' THEN 'FOREIGN KEY' WHEN 'p' THEN 'PRIMARY KEY' WHEN 'u' THEN 'UNIQUE' END AS {2},")
            .Append("pgc.relname AS {0},a.attname AS {1},pgf.relname AS {4},af.attname AS  {5} ")
            .Append("FROM pg_attribute af,")
            .Append("( SELECT conname,contype,conrelid,confrelid,conkey[i] AS conkey,confkey[i] as confkey ")
            .Append("FROM ( SELECT conname,contype,conrelid,confrelid,conkey,confkey,generate_series(1, array_upper(conkey, 1)) AS i ")
            .Append("FROM pg_constraint WHERE contype = 'f' ) AS ss) AS ss2 ")
            .Append("LEFT JOIN pg_attribute a ON a.attnum = conkey AND a.attrelid = conrelid ")
            .Append("LEFT JOIN pg_class pgc ON pgc.oid = conrelid ")
            .Append("LEFT JOIN pg_class pgf ON pgf.oid = confrelid ")
            .Append("WHERE af.attnum = confkey ")
            .Append("AND af.attrelid = confrelid ")
            .Append("AND pgc.relname =  '{6}'")
            .Append("ORDER BY {4}")
            .ToString();

            return string.Format(query, "table_name", "column_name", "constraint_type", "constraint_name", "reference_table_name", "reference_column_name", Escape(table.Nome));
        }
    }
}
