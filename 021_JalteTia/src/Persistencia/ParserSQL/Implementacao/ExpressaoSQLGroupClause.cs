/*
 * Holds an optional GROUP BY clause. An instance built with no arguments stands for no grouping.
 * The three-argument form holds the GROUP terminal, the BY terminal and the identifier list. The
 * parts are typed as the general IExpressaoSQL. ToSql joins the three parts in order. Aceite
 * always reports the clause node but descends into its parts only when the GROUP part is present.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// Class: GroupClause
    /// </summary>
    public class ExpressaoSQLGroupClause : IExpressaoSQLGroupClause
    {

        #region PROPRIEDADES

        private IExpressaoSQL _ExpressaoGroup;

        private IExpressaoSQL _ExpressaoBy;

        private IExpressaoSQL _ExpressaoIdList;

        #endregion

        #region CONSTRUTOR

        /// <summary>
        /// EXPRESSÃO GROUP
        /// </summary>
        public ExpressaoSQLGroupClause() { }

        /// <summary>
        /// EXPRESSÃO GROUP
        /// </summary>
        public ExpressaoSQLGroupClause(
            IExpressaoSQL ExpressaoGroup,
            IExpressaoSQL ExpressaoBy,
            IExpressaoSQL ExpressaoIdList
        ) {
            // The parts are stored as given; the empty constructor leaves all three null.
            _ExpressaoGroup = ExpressaoGroup;
            _ExpressaoBy = ExpressaoBy;
            _ExpressaoIdList = ExpressaoIdList;
        }

        #endregion

        #region TO SQL

        public SqlStringBuilder ToSql()
        {
            // Appends all three fields without null checks, so for the empty clause all three
            // appended values are null.
            SqlStringBuilder Result = new SqlStringBuilder();
            Result.Append(_ExpressaoGroup);
            Result.Append(_ExpressaoBy);
            Result.Append(_ExpressaoIdList);
            return Result;
        }

        #endregion

        #region ACEITE

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            // Only the GROUP part decides presence. When it is set, BY and the list must be set
            // too, since they are visited without checks.
            if (_ExpressaoGroup != null)
            {
                _ExpressaoGroup.Aceite(Visitante);
                _ExpressaoBy.Aceite(Visitante);
                _ExpressaoIdList.Aceite(Visitante);
            }
        }

        #endregion

    }
}
