/*
 * Holds the three parts of an ORDER BY clause as separate nodes and reproduces them in order:
 * ORDER, then BY, then the ordered list.
 */
namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// OrderClause : | ORDER BY OrderList
    /// </summary>
    public class ExpressaoSQLOrderClause : IExpressaoSQLOrderClause
    {
        private IExpressaoSQL _ExpressaoOrder;
        private IExpressaoSQL _ExpressaoBy;
        private IExpressaoSQL _ExpressaoOrderList;

        /// <summary>
        /// Builds an empty clause for a query without ordering; all three fields stay null.
        /// </summary>
        public ExpressaoSQLOrderClause()
        {
        }

        public ExpressaoSQLOrderClause(IExpressaoSQL ExpressaoOrder, IExpressaoSQL ExpressaoBy, IExpressaoSQL ExpressaoOrderList)
        {
            _ExpressaoOrder = ExpressaoOrder;
            _ExpressaoBy = ExpressaoBy;
            _ExpressaoOrderList = ExpressaoOrderList;
        }

        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder sql = new SqlStringBuilder();
            sql.Append(_ExpressaoOrder);
            sql.Append(_ExpressaoBy);
            sql.Append(_ExpressaoOrderList);
            return sql;
        }

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            // _ExpressaoOrder serves as the presence flag for all three parts. When it is set, BY
            // and the list are visited without their own checks, so they must be set too.
            if (_ExpressaoOrder != null)
            {
                _ExpressaoOrder.Aceite(Visitante);
                _ExpressaoBy.Aceite(Visitante);
                _ExpressaoOrderList.Aceite(Visitante);
            }
        }
    }
}
