/*
 * Table metadata whose TableName and Nome share _nome. Colunas returns the stored list itself, so
 * adding to the returned list changes this table's columns, and the setter replaces the whole
 * list.
 */
using System.Collections.Generic;
using JalteTia.Persistencia.Interfaces;

namespace JalteTia.Persistencia.Schema.Sqlsrv
{
    public class SqlMetaTable : BaseMetaTable
    {
        public override string TableName
        {
            get { return _nome; }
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

        #region IEntidade Members
        public override IList<IColuna> Colunas
        {
            get
            {
                return _columns;
            }
            set
            {
                _columns = value;
            }
        }
        #endregion
    }
}
