/*
 * Pairs an identifier terminal with an optional AS clause. Both are fixed at construction and
 * exposed only through getters. Aceite reports this node, then the identifier, then the AS clause
 * when there is one. ToSql appends the identifier and then the AS clause.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// Class: IdAsClause
    /// </summary>
    public class ExpressaoSQLIdAsClause : IExpressaoSQLIdAsClause
    {
        #region PROPRIEDADES

        private IExpressaoSQLTerminal _ExpressaoId;

        private IExpressaoSQLAsClause _ExpressaoAsClause;

        #endregion

        #region CONSTRUTOR

        /// <summary>
        /// EXPRESSÃO COM IDENTIFICAÇÃO
        /// </summary>
        public ExpressaoSQLIdAsClause(
            IExpressaoSQLTerminal ExpressaoId,
            IExpressaoSQLAsClause ExpressaoAsClause
        ) {
            // The AS clause may be null; the identifier may not, because Aceite visits it without
            // a check.
            _ExpressaoId = ExpressaoId;
            _ExpressaoAsClause = ExpressaoAsClause;
        }

        #endregion

        #region GET/SET

        public IExpressaoSQLTerminal ExpressaoId
        {
            get { return _ExpressaoId; }
        }

        public IExpressaoSQLAsClause ExpressaoAsClause
        {
            get { return _ExpressaoAsClause; }
        }

        #endregion

        #region ACEITE

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            // Goes through the getters rather than the fields; both return the stored field
            // unchanged.
            ExpressaoId.Aceite(Visitante);
            if(ExpressaoAsClause != null) ExpressaoAsClause.Aceite(Visitante);
        }

        #endregion

        public SqlStringBuilder ToSql()
        {
            // The AS clause is appended even when null, with no check here.
            SqlStringBuilder Result = new SqlStringBuilder();
            Result.Append(_ExpressaoId);
            Result.Append(_ExpressaoAsClause);
            return Result;
        }

    }
}
