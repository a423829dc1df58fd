/*
 * A node for an UPDATE statement with five parts, emitted in order: the UPDATE token, the table
 * identifier, SET, the assignment list and the WHERE clause.
 */
using System.Linq;
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    class ExpressaoSQLUpdateStm : IExpressaoSQLUpdateStm
    {
        private IExpressaoSQLTerminal _ExpressaoUpdate;
        private IExpressaoSQLTerminal _ExpressaoId;
        private IExpressaoSQLTerminal _ExpressaoSet;
        private IExpressaoSQLAssignList _ExpressaoAssignList;
        private IExpressaoSQLWhereClause _ExpressaoWhereClause;

        /// <summary>
        /// None of the parts may be null for Aceite, which calls each one without checking. For no
        /// condition, an ExpressaoSQLWhereClause built with its empty constructor can be passed
        /// instead.
        /// </summary>
        public ExpressaoSQLUpdateStm(IExpressaoSQLTerminal ExpressaoUpdate, IExpressaoSQLTerminal ExpressaoId, IExpressaoSQLTerminal ExpressaoSet, IExpressaoSQLAssignList ExpressaoAssignList, IExpressaoSQLWhereClause ExpressaoWhereClause)
        {
            _ExpressaoUpdate = ExpressaoUpdate;
            _ExpressaoId = ExpressaoId;
            _ExpressaoSet = ExpressaoSet;
            _ExpressaoAssignList = ExpressaoAssignList;
            _ExpressaoWhereClause = ExpressaoWhereClause;
        }

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            // Pre-order walk: the statement node first, then its parts in SQL order.
            Visitante.Visite(this);
            _ExpressaoUpdate.Aceite(Visitante);
            _ExpressaoId.Aceite(Visitante);
            _ExpressaoSet.Aceite(Visitante);
            _ExpressaoAssignList.Aceite(Visitante);
            _ExpressaoWhereClause.Aceite(Visitante);
        }

        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.Append(_ExpressaoUpdate);
            builder.Append(_ExpressaoId);
            builder.Append(_ExpressaoSet);
            builder.Append(_ExpressaoAssignList);
            builder.Append(_ExpressaoWhereClause);
            return builder;
        }
    }
}
