/*
 * Represents a comma-separated ORDER BY list as a right-nested chain: each node holds one
 * expression and its direction and, when more items follow, a comma node and the rest of the list.
 * For a ASC, b DESC, the first node holds a, ASC, the comma and a second node, which holds b and
 * DESC with no comma.
 */
namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// OrderList : ScalarExp OrderType | ScalarExp OrderType , OrderList
    /// </summary>
    public class ExpressaoSQLOrderList : IExpressaoSQLOrderList
    {
        private IExpressaoSQL _ExpressaoID;
        private IExpressaoSQL _ExpressaoOrderType;
        private IExpressaoSQL _ExpressaoVirgula;
        private IExpressaoSQL _ExpressaoOrderList;

        /// <summary>
        /// Builds the last item of a list; the comma and tail stay null.
        /// </summary>
        public ExpressaoSQLOrderList(IExpressaoSQL ExpressaoID, IExpressaoSQL ExpressaoOrderType)
            : this(ExpressaoID, ExpressaoOrderType, null, null)
        {
        }
        public ExpressaoSQLOrderList(IExpressaoSQL ExpressaoID, IExpressaoSQL ExpressaoOrderType, IExpressaoSQL ExpressaoVirgula, IExpressaoSQL ExpressaoOrderList)
        {
            _ExpressaoID = ExpressaoID;
            _ExpressaoOrderType = ExpressaoOrderType;
            _ExpressaoVirgula = ExpressaoVirgula;
            _ExpressaoOrderList = ExpressaoOrderList;
        }

        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder sql = new SqlStringBuilder();
            sql.Append(_ExpressaoID);
            sql.Append(_ExpressaoOrderType);
            sql.Append(_ExpressaoVirgula);
            sql.Append(_ExpressaoOrderList);
            return sql;
        }

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            _ExpressaoID.Aceite(Visitante);
            _ExpressaoOrderType.Aceite(Visitante);
            // The comma acts as the flag for the tail, so the tail is visited only when a comma
            // was stored. The expression and direction are visited with no check and must be
            // non-null.
            if (_ExpressaoVirgula != null)
            {
                _ExpressaoVirgula.Aceite(Visitante);
                _ExpressaoOrderList.Aceite(Visitante);
            }
        }
    }
}
