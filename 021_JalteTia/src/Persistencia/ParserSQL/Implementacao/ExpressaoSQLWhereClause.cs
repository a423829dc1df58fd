/*
 * A WHERE clause node that may be empty. The parameterless constructor leaves both parts null, and
 * the setters can fill them in later.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    public class ExpressaoSQLWhereClause : IExpressaoSQLWhereClause
    {
        private IExpressaoSQLTerminal _ExpressaoWhere;
        private IExpressaoSQLExpression _ExpressaoExpression;

        public ExpressaoSQLWhereClause()
        {
        }

        public ExpressaoSQLWhereClause(IExpressaoSQLTerminal ExpressaoWhere, IExpressaoSQLExpression ExpressaoExpression)
        {
            _ExpressaoWhere = ExpressaoWhere;
            _ExpressaoExpression = ExpressaoExpression;
        }

        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.Append(_ExpressaoWhere);
            builder.Append(_ExpressaoExpression);
            return builder;
        }

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            // The visitor is notified both before and after the children, even when the clause is
            // empty.
            Visitante.Visite(this);
            // Only the WHERE token is checked, so the expression must be set whenever the token is
            // set.
            if (_ExpressaoWhere != null)
            {
                _ExpressaoWhere.Aceite(Visitante);
                _ExpressaoExpression.Aceite(Visitante);
            }

            // Runs after the condition's subtree has been visited.
            Visitante.PosVisite(this);
        }

        public IExpressaoSQLTerminal ExpressaoWhere { get { return _ExpressaoWhere; } set { _ExpressaoWhere = value; } }
        public IExpressaoSQLExpression ExpressaoExpression { get { return _ExpressaoExpression; } set { _ExpressaoExpression = value; } }
    }
}
