/*
 * Represents a list of expressions as a right-recursive chain. Each node holds one expression and,
 * when more items follow, a joining terminal and the rest of the list. For three items a, b, c the
 * top node holds a, a terminal and a node holding b, a terminal and a node holding c alone. Aceite
 * and ToSql both take the head first, then the terminal, then the tail.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// Class: ExprList
    /// </summary>
    class ExpressaoSQLExprList : IExpressaoSQLExprList
    {

        #region VARIÁVEIS

        private IExpressaoSQLExpression _ExpressaoExpression;

        private IExpressaoSQLTerminal _ExpressaoTerminal;

        private IExpressaoSQLExprList _ExpressaoExprList;

        #endregion

        #region CONSTRUTORES

        /// <summary>
        /// EXPRESSAO LISTA
        /// </summary>
        public ExpressaoSQLExprList(
            IExpressaoSQLExpression ExpressaoExpression
        )
            : this(ExpressaoExpression, null, null)
        { }
  
        /// <summary>
        /// EXPRESSÃO LISTA
        /// </summary>
        public ExpressaoSQLExprList(
            IExpressaoSQLExpression ExpressaoExpression, 
            IExpressaoSQLTerminal ExpressaoTerminal, 
            IExpressaoSQLExprList ExpressaoExprList
        ) {
            // The single-argument constructor passes nulls for the terminal and tail, which marks
            // the last item of the list.
            _ExpressaoExpression = ExpressaoExpression;
            _ExpressaoTerminal = ExpressaoTerminal;
            _ExpressaoExprList = ExpressaoExprList;
        }

        #endregion

        #region ACEITE

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            // Only the terminal decides whether the tail is visited, so a node with a terminal
            // must also have a tail.
            Visitante.Visite(this);
            _ExpressaoExpression.Aceite(Visitante);
            if (_ExpressaoTerminal != null)
            {
                _ExpressaoTerminal.Aceite(Visitante);
                _ExpressaoExprList.Aceite(Visitante);
            }
        }

        #endregion

        #region TO SQL

        public SqlStringBuilder ToSql()
        {
            // All three parts are appended with no null checks; on the last item the terminal and
            // tail are null.
            SqlStringBuilder Result = new SqlStringBuilder();
            Result.Append(_ExpressaoExpression);
            Result.Append(_ExpressaoTerminal);
            Result.Append(_ExpressaoExprList);
            return Result;
        }

        #endregion

    }
}
