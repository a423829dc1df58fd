/*
 * Builds the FROM clause as a left-recursive list of table or join items. The first item is held
 * with the FROM terminal. Each later item wraps the clause built so far, a comma terminal and the
 * new item, so FROM a, b, c nests as ((FROM a) , b) , c. A node fills either the FROM terminal or
 * the nested clause and comma, so only one of those groups adds text. Aceite visits the set parts
 * in text order. Unlike the other nodes shown, it ends with PosVisite, so a visitor gets one call
 * after the whole clause is walked.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// Class: FromClause
    /// </summary>
    public class ExpressaoSQLFromClause : IExpressaoSQLFromClause
    {

        #region VARIÁVEIS

        /// <summary>
        /// FROM
        /// </summary>
        private IExpressaoSQLTerminal _ExpressaoFrom;

        /// <summary>
        /// FROM RECURSIVO
        /// </summary>
        private IExpressaoSQLFromClause _ExpressaoFromClause;

        /// <summary>
        /// VÍRGULA
        /// </summary>
        private IExpressaoSQLTerminal _ExpressaoVirgula;

        /// <summary>
        /// TABLE
        /// </summary>
        private IExpressaoSQLTableJoin _ExpressaoTableJoin;

        #endregion

        #region CONSTRUTOR

        /// <summary>
        /// EXPRESSÃO FROM
        /// </summary>
        public ExpressaoSQLFromClause(
            IExpressaoSQLTableJoin ExpressaoTableJoin
        ) : this(
                new ExpressaoSQLTerminal("FROM"),
                ExpressaoTableJoin
            )
        { }

        /// <summary>
        /// EXPRESSÃO COM FROM E TABELA
        /// </summary>
        /// <param name="ExpressaoFrom">FROM</param>
        /// <param name="ExpressaoTableJoin">TABELA</param>
        public ExpressaoSQLFromClause(
            IExpressaoSQLTerminal ExpressaoFrom,
            IExpressaoSQLTableJoin ExpressaoTableJoin
        ) {
            // First-item form: the nested clause and the comma stay null, so the walks yield only
            // FROM and the table.
            _ExpressaoFrom = ExpressaoFrom;
            _ExpressaoTableJoin = ExpressaoTableJoin;
        }

        /// <summary>
        /// EXPRESSÃO DE INSTRUÇÃO SQL ( FROM )
        /// </summary>
        /// <param name="ExpressaoFromClause">FROM CLAUSE</param>
        /// <param name="ExpressaoTableJoin">FROM TABLE</param>
        public ExpressaoSQLFromClause(
            IExpressaoSQLFromClause ExpressaoFromClause,
            IExpressaoSQLTableJoin ExpressaoTableJoin
        ) : this(
                ExpressaoFromClause,
                new ExpressaoSQLTerminal(","),
                ExpressaoTableJoin
            )
        { }
        /// <summary>
        /// EXPRESSÃO DE INSTRUÇÃO SQL ( FROM )
        /// </summary>
        /// <param name="ExpressaoFromClause">FROM CLAUSE</param>
        /// <param name="ExpressaoVirgula">SEPARAÇÃO DA INSTRUÇÃO</param>
        /// <param name="ExpressaoTableJoin">FROM TABLE</param>
        public ExpressaoSQLFromClause(
            IExpressaoSQLFromClause ExpressaoFromClause,
            IExpressaoSQLTerminal ExpressaoVirgula,
            IExpressaoSQLTableJoin ExpressaoTableJoin
        ) {
            // Continuation form: _ExpressaoFrom stays null because the FROM terminal already sits
            // in the innermost nested clause.
            _ExpressaoFromClause = ExpressaoFromClause;
            _ExpressaoVirgula = ExpressaoVirgula;
            _ExpressaoTableJoin = ExpressaoTableJoin;
        }

        #endregion

        #region TO SQL

        public SqlStringBuilder ToSql()
        {
            // The append order is FROM, nested clause, comma, table. For the three-table example
            // the outer node yields the text of FROM a , b, then the comma, then c, which reads as
            // FROM a , b , c.
            SqlStringBuilder Result = new SqlStringBuilder();
            Result.Append(_ExpressaoFrom);
            Result.Append(_ExpressaoFromClause);
            Result.Append(_ExpressaoVirgula);
            Result.Append(_ExpressaoTableJoin);      
            return Result;
        }

        #endregion

        #region ACEITE

        /// <summary>
        /// VISITANTE
        /// </summary>
        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            // Each part is checked for null on its own, because the two constructor forms leave
            // different fields unset.
            Visitante.Visite(this);
            if (_ExpressaoFrom != null) _ExpressaoFrom.Aceite(Visitante);
            if (_ExpressaoFromClause != null) _ExpressaoFromClause.Aceite(Visitante);
            if (_ExpressaoVirgula != null) _ExpressaoVirgula.Aceite(Visitante);
            if (_ExpressaoTableJoin != null) _ExpressaoTableJoin.Aceite(Visitante);
            // Called after all nested clauses have been walked, so for a chain it fires innermost
            // first, after the visitor has seen every item of that nested clause.
            Visitante.PosVisite(this);
        }

        #endregion

    }
}
