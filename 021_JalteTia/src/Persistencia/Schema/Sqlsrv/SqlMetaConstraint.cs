/*
 * Holds one constraint: its name, type, owning table and column, and for foreign keys the
 * referenced table and column. The object properties store those objects, while the string
 * properties read Nome from them on each access, so a later rename of a table or column shows
 * through.
 */
using JalteTia.Persistencia.Interfaces;

namespace JalteTia.Persistencia.Schema.Sqlsrv
{
    public class SqlMetaConstraint : BaseMetaConstraint
    {       
        #region IMetaConstraint Members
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
        /// Dereferences _tabelaReferencia, so it throws NullReferenceException for a constraint
        /// with no referenced table, such as a primary key; the other name properties behave the
        /// same while their object is null.
        /// </summary>
        public override string ReferenceTable
        {
            get { return _tabelaReferencia.Nome; }
        }

        public override string ReferenceColumn
        {
            get { return _colunaReferencia.Nome; }
        }
        #endregion


        #region INome Members
        public override string Nome
        {
            get
            {
                // Goes through ConstraintName, which reads _nome, so Nome and ConstraintName
                // always return the same value.
                return ConstraintName;
            }
            set
            {
                _nome = value;
            }
        }
        #endregion


        #region IConstraint Members
        public override IEntidade Tabela
        {
            get
            {
                return _tabela;
            }
            set
            {
                _tabela = value;
            }
        }

        public override IColuna Coluna
        {
            get
            {
                return _coluna;
            }
            set
            {
                _coluna = value;
            }
        }

        public override IEntidade TabelaReferencia
        {
            get
            {
                return _tabelaReferencia;
            }
            set
            {
                _tabelaReferencia = value;
            }
        }

        public override IColuna ColunaReferencia
        {
            get
            {
                return _colunaReferencia;
            }
            set
            {
                _colunaReferencia = value;
            }
        }

        public override ConstraintType TipoConstraint
        {
            get
            {
                return _tipoConstraint;
            }
            set
            {
                _tipoConstraint = value;
            }
        }
        #endregion
    }
}
