/*
 * Models a condition as a right-recursive chain of and-expressions joined by an OR terminal. The
 * node holds one and-expression and, when more follow, the OR terminal and the rest of the chain.
 * For a OR b OR c the top node holds a, OR and a node holding b, OR and a node holding c alone.
 * ToSql and Aceite walk the parts left to right. The parts are also read-write properties, so the
 * tree can be changed after it is built.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// EXPRESSÃO WHERE
    /// Class: Expression
    /// </summary>
    public class ExpressaoSQLExpression : IExpressaoSQLExpression
    {

        #region PROPRIEDADES

        private IExpressaoSQLAndExp _ExpressaoAndExp;

        private IExpressaoSQLTerminal _ExpressaoOr;

        private IExpressaoSQLExpression _ExpressaoExpression;

        #endregion

        #region CONSTRUTOR

        /// <summary>
        /// EXPRESSÃO WHERE
        /// </summary>
        public ExpressaoSQLExpression(
            IExpressaoSQLAndExp ExpressaoAndExp
        )
            : this(ExpressaoAndExp, null, null)
        { }
  
        /// <summary>
        /// EXPRESSÃO WHERE
        /// </summary>
        public ExpressaoSQLExpression(
            IExpressaoSQLAndExp ExpressaoAndExp, 
            IExpressaoSQLTerminal ExpressaoOr, 
            IExpressaoSQLExpression ExpressaoExpression
        ) {
            // The one-argument constructor reaches this with null OR and tail, which ends the
            // chain.
            _ExpressaoAndExp = ExpressaoAndExp;
            _ExpressaoOr = ExpressaoOr;
            _ExpressaoExpression = ExpressaoExpression;
        }

        #endregion

        #region TO SQL

        /// <summary>
        /// SQLSTRINGBUILDER
        /// </summary>
        public SqlStringBuilder ToSql()
        {
            // The append order and-expression, OR, tail keeps the text order. For the a OR b OR c
            // example it yields a, then OR, then the tail's b OR c.
            SqlStringBuilder Result = new SqlStringBuilder();
            Result.Append(_ExpressaoAndExp);
            Result.Append(_ExpressaoOr);
            Result.Append(_ExpressaoExpression);
            return Result;
        }

        #endregion

        #region ACEITE

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            _ExpressaoAndExp.Aceite(Visitante);
            // Only the OR terminal decides whether the tail is visited. Setting ExpressaoOr
            // through its property without also setting ExpressaoExpression leaves a null tail
            // that this walk would dereference.
            if (_ExpressaoOr != null)
            {
                _ExpressaoOr.Aceite(Visitante);
                _ExpressaoExpression.Aceite(Visitante);
            }
        }

        #endregion

        #region GET/SET

        /// <summary>
        /// Setters replace the fields directly. ToSql and Aceite read the fields on each call, so a
        /// change shows in the next walk.
        /// </summary>
        public IExpressaoSQLAndExp ExpressaoAndExp
        {
            get { return _ExpressaoAndExp; }
            set { _ExpressaoAndExp = value; }
        }

        public IExpressaoSQLTerminal ExpressaoOr
        {
            get { return _ExpressaoOr; }
            set { _ExpressaoOr = value; }
        }

        public IExpressaoSQLExpression ExpressaoExpression
        {
            get { return _ExpressaoExpression; }
            set { _ExpressaoExpression = value; }
        }

        #endregion

    }
}
