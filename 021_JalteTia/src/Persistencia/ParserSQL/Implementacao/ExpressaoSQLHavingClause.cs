/*
 * Holds an optional HAVING clause. An instance built with no arguments means no HAVING. The
 * two-argument form holds the HAVING terminal and a predicate expression. ToSql joins the two
 * parts in order. Aceite always reports the clause node and descends only when the HAVING terminal
 * is present.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// Class: HavingClause
    /// </summary>
    public class ExpressaoSQLHavingClause : IExpressaoSQLHavingClause
    {

        #region PROPRIEDADES

        private IExpressaoSQL _ExpressaoHaving;

        private IExpressaoSQL _ExpressaoPredExp;

        #endregion

        #region CONSTRUTOR

        /// <summary>
        /// EXPRESSÃO HAVING
        /// </summary>
        public ExpressaoSQLHavingClause() { }

        /// <summary>
        /// EXPRESSÃO HAVING
        /// </summary>
        public ExpressaoSQLHavingClause(
            IExpressaoSQL ExpressaoHaving,
            IExpressaoSQL ExpressaoPredExp
        ) {
            // The empty constructor leaves both parts null instead.
            _ExpressaoHaving = ExpressaoHaving;
            _ExpressaoPredExp = ExpressaoPredExp;
        }

        #endregion

        #region TO SQL

        public SqlStringBuilder ToSql()
        {
            // No null checks: an empty clause appends two null values.
            SqlStringBuilder Result = new SqlStringBuilder();
            Result.Append(_ExpressaoHaving);
            Result.Append(_ExpressaoPredExp);
            return Result;
        }

        #endregion

        #region ACEITE

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            // Presence is judged by the HAVING part alone, so a set HAVING needs a set predicate.
            if (_ExpressaoHaving != null)
            {
                _ExpressaoHaving.Aceite(Visitante);
                _ExpressaoPredExp.Aceite(Visitante);
            }
        }

        #endregion

    }
}
