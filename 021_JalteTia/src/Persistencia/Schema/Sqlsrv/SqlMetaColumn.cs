/*
 * Column metadata over the base class fields: Nome and ColumnName both read _nome, so renaming
 * through Nome changes ColumnName, and Tipo reads and writes _tipo.
 */
using System;
using JalteTia.Persistencia.Interfaces;

namespace JalteTia.Persistencia.Schema.Sqlsrv
{
    public class SqlMetaColumn : BaseMetaColumn
    {
        public override string ColumnName
        {
            get { return _nome; }
        }

        public override string TableName
        {
            // Reads the name of the assigned table, so it throws NullReferenceException while
            // _tabela is null.
            get { return _tabela.Nome; }
        }

        #region INome Members

        public override string Nome
        {
            get
            {
                return _nome;
            }
            set
            {
                _nome = value;
            }
        }

        #endregion

        #region IDataTipo Members

        public override Type Tipo
        {
            get
            {
                return _tipo;
            }
            set
            {
                _tipo = value;
            }
        }

        #endregion
    }
}
