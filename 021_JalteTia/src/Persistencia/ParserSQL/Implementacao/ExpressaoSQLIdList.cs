/*
 * Represents a list of identifiers as a right-recursive chain. Each node holds one identifier, an
 * optional AS clause and, when more items follow, a separator terminal and the rest of the list.
 * For a AS x, b the top node holds a, AS x, the separator and a node holding b with no AS clause
 * and no separator. ToSql and Aceite walk identifier, AS clause, separator, tail in that order.
 * The parts are read-only after construction.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// Class: IdList
    /// </summary>
    public class ExpressaoSQLIdList : IExpressaoSQLIdList
    {

        #region PROPRIEDADES

        private IExpressaoSQLTerminal _ExpressaoId;

        private IExpressaoSQLAsClause _ExpressaoAsClause;

        private IExpressaoSQLTerminal _ExpressaoVirgula;

        private IExpressaoSQLIdList _ExpressaoIdList;

        #endregion

        #region CONSTRUTOR

        /// <summary>
        /// EXPRESSÃO DE LISTA
        /// </summary>
        /// <param name="ExpressaoId">TERMINAL</param>
        /// <param name="ExpressaoAsClause">CLAUSULA DE AlWAYSE</param>
        public ExpressaoSQLIdList(
            IExpressaoSQLTerminal ExpressaoId,
            IExpressaoSQLAsClause ExpressaoAsClause
        )
            : this(ExpressaoId, ExpressaoAsClause, null, null)
        { }

        /// <summary>
        /// EXPRESSÃO DE LISTA
        /// </summary>
        /// <param name="ExpressaoId">TERMINAL</param>
        /// <param name="ExpressaoAsClause">CLAUSULA DE AlWAYSE</param>
        /// <param name="ExpressaoVirgula">SEPARAÇÃO DA INSTRUÇÃO</param>
        /// <param name="ExpressaoIdList">LISTA</param>
        public ExpressaoSQLIdList(
            IExpressaoSQLTerminal ExpressaoId,
            IExpressaoSQLAsClause ExpressaoAsClause,
            IExpressaoSQLTerminal ExpressaoVirgula,
            IExpressaoSQLIdList ExpressaoIdList
        ) {
            // The two-argument constructor reaches this with a null separator and tail, which
            // makes the node the last item.
            _ExpressaoId = ExpressaoId;
            _ExpressaoAsClause = ExpressaoAsClause;
            _ExpressaoVirgula = ExpressaoVirgula;
            _ExpressaoIdList = ExpressaoIdList;
        }

        #endregion

        #region TO SQL

        public SqlStringBuilder ToSql()
        {
            // Every field is appended in order without null checks, so a last item with no alias
            // appends the identifier followed by three null values.
            SqlStringBuilder Result = new SqlStringBuilder();
            Result.Append(_ExpressaoId);
            Result.Append(_ExpressaoAsClause);
            Result.Append(_ExpressaoVirgula);
            Result.Append(_ExpressaoIdList);
            return Result;
        }

        #endregion

        #region ACEITE

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            // The identifier is required. The AS clause is visited only when present, independent
            // of the list position.
            _ExpressaoId.Aceite(Visitante);
            if (_ExpressaoAsClause != null) _ExpressaoAsClause.Aceite(Visitante);
            // Only the separator decides whether the tail is visited, so a node with a separator
            // must also have a tail.
            if (_ExpressaoVirgula != null)
            {
                _ExpressaoVirgula.Aceite(Visitante);
                _ExpressaoIdList.Aceite(Visitante);
            }
        }

        #endregion

        #region GET/SET

        /// <summary>
        /// The getters give read access only; the list cannot be changed after it is built.
        /// </summary>
        public IExpressaoSQLTerminal ExpressaoId
        {
            get { return _ExpressaoId; }
        }

        public IExpressaoSQLAsClause ExpressaoAsClause
        {
            get { return _ExpressaoAsClause; }
        }

        public IExpressaoSQLTerminal ExpressaoVirgula
        {
            get { return _ExpressaoVirgula; }
        }

        public IExpressaoSQLIdList ExpressaoIdList
        {
            get { return _ExpressaoIdList; }
        }

        #endregion

    }
}
