/*
 * Models the table part of a FROM clause in three forms: a single table reference, an existing
 * table join followed by a join, or that pair wrapped in parentheses. Chained joins nest to the
 * left. For A, then B, then C, the outer node holds the join to C and an inner node; that inner
 * node holds the join to B and a node holding only A.
 */
namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// TableJoin : TableRef
    /// TableJoin : TableJoin Join
    /// TableJoin : (TableJoin Join)
    /// </summary>
    public class ExpressaoSQLTableJoin : IExpressaoSQLTableJoin
    {
        private IExpressaoSQLTerminal _ParEsquerdo;
        private IExpressaoSQLTerminal _ParDireito;
        private IExpressaoSQLTableRef _ExpTableRef;
        private IExpressaoSQLTableJoin _ExpTableJoin;
        private IExpressaoSQLJoin _ExpJoin;

        public ExpressaoSQLTableJoin(IExpressaoSQLTableRef ExpTableRef)
        {
            _ExpTableRef = ExpTableRef;
        }
        /// <summary>
        /// TableJoin : TableJoin Join
        /// </summary>
        public ExpressaoSQLTableJoin(IExpressaoSQLTableJoin ExpTableJoin, IExpressaoSQLJoin ExpJoin)
            : this(null)
        {
            // Chains this(null) first, so _ExpTableRef stays null in this form, and ToSql relies
            // on that null to choose the join branch.
            _ExpTableJoin = ExpTableJoin;
            _ExpJoin = ExpJoin;
        }
        /// <summary>
        /// TableJoin : ( TableJoin Join )
        /// </summary>
        public ExpressaoSQLTableJoin(IExpressaoSQLTerminal ParEsquerdo, IExpressaoSQLTableJoin ExpTableJoin, IExpressaoSQLJoin ExpJoin, IExpressaoSQLTerminal ParDireito): this(ExpTableJoin, ExpJoin)
        {
            // The parenthesised form adds the two terminals on top of the join form, so it also
            // leaves _ExpTableRef null.
            _ParEsquerdo = ParEsquerdo;
            _ParDireito = ParDireito;
        }

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            if (_ExpTableRef != null)
                _ExpTableRef.Aceite(Visitante);
            if (_ParEsquerdo != null)
                _ParEsquerdo.Aceite(Visitante);
            if (_ExpTableJoin != null)
                _ExpTableJoin.Aceite(Visitante);
            if (_ExpJoin != null)
                _ExpJoin.Aceite(Visitante);
            if (_ParDireito != null)
                _ParDireito.Aceite(Visitante);
        }

        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder ret = new SqlStringBuilder();
            // A non-null table reference means the first form. Otherwise the join form is emitted,
            // with both parentheses null in the unparenthesised case.
            if (_ExpTableRef != null)
            {
                ret.Append(_ExpTableRef);
            }
            else
            {
                ret.Append(_ParEsquerdo);
                ret.Append(_ExpTableJoin);
                ret.Append(_ExpJoin);
                ret.Append(_ParDireito);

            }
            return ret;
        }

    }
}
