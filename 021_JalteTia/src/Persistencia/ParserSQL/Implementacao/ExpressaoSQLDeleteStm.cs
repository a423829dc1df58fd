/*
 * Holds a DELETE statement as four parts: the DELETE terminal, the FROM terminal, a table
 * identifier terminal and a where clause. Aceite gives the visitor this statement node first and
 * then each part in written order. ToSql concatenates the same four parts in the same order into
 * one SqlStringBuilder. The parts are set once in the constructor and are not exposed for
 * replacement.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// EXPRESSÃO DE DELETE SQL 
    /// </summary>
    public class ExpressaoSQLDeleteStm : IExpressaoSQLDeleteStm
    {

        #region PROPRIEDADES

        private IExpressaoSQLTerminal _ExpressaoDelete;

        private IExpressaoSQLTerminal _ExpressaoFrom;

        private IExpressaoSQLTerminal _ExpressaoId;

        private IExpressaoSQLWhereClause _ExpressaoWhereClause;

        #endregion

        #region CONSTRUTOR

        /// <summary>
        /// EXPRESSÃO DE DELETE
        /// </summary>
        /// <param name="ExpressaoDelete">CONTEÚDO DO DELETE</param>
        /// <param name="ExpressaoFrom">CONTEÚDO DO FROM</param>
        /// <param name="ExpressaoId">REFERÊNCIAS</param>
        /// <param name="ExpressaoWhereClause">CONDIÇÃO</param>
        public ExpressaoSQLDeleteStm(
            IExpressaoSQLTerminal ExpressaoDelete, 
            IExpressaoSQLTerminal ExpressaoFrom, 
            IExpressaoSQLTerminal ExpressaoId, 
            IExpressaoSQLWhereClause ExpressaoWhereClause) 
        {
            // Each argument is stored as given, so nothing checks here whether a part is missing.
            _ExpressaoDelete = ExpressaoDelete;
            _ExpressaoFrom = ExpressaoFrom;
            _ExpressaoId = ExpressaoId;
            _ExpressaoWhereClause = ExpressaoWhereClause;
        }

        #endregion

        #region ACEITE

        /// <summary>
        /// VISITANTE
        /// </summary>
        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            // The visitor sees the statement before any of its parts. All four parts are
            // dereferenced without null checks, so every one must be set before Aceite runs.
            Visitante.Visite(this);
            _ExpressaoDelete.Aceite(Visitante);
            _ExpressaoFrom.Aceite(Visitante);            
            _ExpressaoId.Aceite(Visitante);
            _ExpressaoWhereClause.Aceite(Visitante);
        }

        #endregion

        #region TO SQL

        public SqlStringBuilder ToSql()
        {
            // A new builder is made on every call, so repeated calls each start from empty. The
            // append order DELETE, FROM, identifier, where clause is the order of the SQL text.
            SqlStringBuilder Result = new SqlStringBuilder();
            Result.Append(_ExpressaoDelete);
            Result.Append(_ExpressaoFrom);
            Result.Append( _ExpressaoId);
            Result.Append(_ExpressaoWhereClause);
            return Result;
        }

        #endregion


    }
}
