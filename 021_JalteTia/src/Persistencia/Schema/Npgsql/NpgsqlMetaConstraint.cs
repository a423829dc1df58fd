/*
 * Describes one PostgreSQL constraint, linking an owning table and column with, for foreign keys,
 * a referenced table and column. The string properties are derived from the Nome of those linked
 * objects rather than stored.
 */
using JalteTia.Persistencia.Interfaces;

namespace JalteTia.Persistencia.Schema.Npgsql
{
    public class NpgsqlMetaConstraint : BaseMetaConstraint
    {
        public override string ConstraintName
        {
            get { return _nome; }
        }

        public override string TableName
        {
            get { return _tabela.Nome; }
        }

        public override string ColumnName
        {
            get { return _coluna.Nome; }
        }

        /// <summary>
        /// Derived from the referenced table, so it needs TabelaReferencia set. Constraints other
        /// than foreign keys usually have none.
        /// </summary>
        public override string ReferenceTable
        {
            get { return _tabelaReferencia.Nome; }
        }

        public override string ReferenceColumn
        {
            get { return _colunaReferencia.Nome; }
        }

        public override string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public override IEntidade Tabela
        {
            get { return _tabela; }
            set { _tabela = value; }
        }

        public override IColuna Coluna
        {
            get { return _coluna; }
            set { _coluna = value; }
        }

        public override IEntidade TabelaReferencia
        {
            get { return _tabelaReferencia; }
            set { _tabelaReferencia = value; }
        }

        public override IColuna ColunaReferencia
        {
            get { return _colunaReferencia; }
            set { _colunaReferencia = value; }
        }

        public override ConstraintType TipoConstraint
        {
            get { return _tipoConstraint; }
            set { _tipoConstraint = value; }
        }
    }
}
