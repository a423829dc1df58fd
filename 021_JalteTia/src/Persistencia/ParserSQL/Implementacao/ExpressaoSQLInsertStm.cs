/*
 * Represents an INSERT statement in one of two shapes, which share the INSERT, INTO and table
 * identifier terminals. The VALUES shape adds a column list, the VALUES terminal, parentheses and
 * an expression list. The body shape carries an insert body instead. Both ToSql and Aceite pick
 * the shape by whether the body is set: with a body they emit it, otherwise they emit the VALUES
 * group. The column list, when present, comes right after the table identifier in both walks.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// Class: InsertStm
    /// </summary>
    class ExpressaoSQLInsertStm : IExpressaoSQLInsertStm
    {

        #region VARIÁVEIS

        private IExpressaoSQLTerminal _ExpressaoInsert;

        private IExpressaoSQLTerminal _ExpressaoInto;

        private IExpressaoSQLTerminal _ExpressaoId;

        private IExpressaoSQLInsertStmIdList _ExpressaoInsertStmIdList;

        private IExpressaoSQLInsertStmBody _ExpressaoInsertStmBody;

        private IExpressaoSQLTerminal _ExpressaoValues;

        private IExpressaoSQLTerminal _ExpressaoParenteseEsquerda;

        private IExpressaoSQLExprList _ExpressaoExprList;

        private IExpressaoSQLTerminal _ExpressaoParenteseDireita;

        #endregion
        
        #region CONSTRUTORES

        /// <summary>
        /// Sets the shared head and column list for the VALUES shape. Being private, it is
        /// reachable only through the eight-argument constructor, so outside code must build a
        /// complete shape.
        /// </summary>
        private ExpressaoSQLInsertStm(
            IExpressaoSQLTerminal ExpressaoInsert,
            IExpressaoSQLTerminal ExpressaoInto,
            IExpressaoSQLTerminal ExpressaoId,
            IExpressaoSQLInsertStmIdList ExpressaoInsertStmIdList
        ) {
            _ExpressaoInsert = ExpressaoInsert;
            _ExpressaoInto = ExpressaoInto;
            _ExpressaoId = ExpressaoId;
            _ExpressaoInsertStmIdList = ExpressaoInsertStmIdList;
        }

        /// <summary>
        /// EXPRESSÃO DO INSERT ( INSERT INTO ...SELECT )
        /// </summary>
        public ExpressaoSQLInsertStm(
            IExpressaoSQLTerminal ExpressaoInsert,
            IExpressaoSQLTerminal ExpressaoInto,
            IExpressaoSQLTerminal ExpressaoId,
            IExpressaoSQLInsertStmBody ExpressaoInsertStmBody
        )
        {
            // Body shape: the column list and every VALUES part stay null. Any identifier list for
            // this shape lives inside the body.
            _ExpressaoInsert = ExpressaoInsert;
            _ExpressaoInto = ExpressaoInto;
            _ExpressaoId = ExpressaoId;
            _ExpressaoInsertStmBody = ExpressaoInsertStmBody;
        }

        /// <summary>
        /// EXPRESSÃO DO INSERT ( INSERT INTO ...VALUES )
        /// </summary>
        public ExpressaoSQLInsertStm(
            IExpressaoSQLTerminal ExpressaoInsert,
            IExpressaoSQLTerminal ExpressaoInto,
            IExpressaoSQLTerminal ExpressaoId,
            IExpressaoSQLInsertStmIdList ExpressaoInsertStmIdList,
            IExpressaoSQLTerminal ExpressaoValues,
            IExpressaoSQLTerminal ExpressaoParenteseEsquerda,
            IExpressaoSQLExprList ExpressaoExprList,
            IExpressaoSQLTerminal ExpressaoParenteseDireita
        ) : this(
            ExpressaoInsert,
            ExpressaoInto,
            ExpressaoId,
            ExpressaoInsertStmIdList
        ) {
            // The private constructor has already set the shared head and column list before these
            // four fields are filled.
            _ExpressaoValues = ExpressaoValues;
            _ExpressaoParenteseEsquerda = ExpressaoParenteseEsquerda;
            _ExpressaoExprList = ExpressaoExprList;
            _ExpressaoParenteseDireita = ExpressaoParenteseDireita;
        }

        #endregion

        #region ACEITE

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            // The statement node is seen first, then INSERT, INTO and the table identifier, each
            // dereferenced without a check.
            Visitante.Visite(this);

            _ExpressaoInsert.Aceite(Visitante);
            _ExpressaoInto.Aceite(Visitante);
            _ExpressaoId.Aceite(Visitante);
            // The column list is visited only when the statement form sets it.
            if (_ExpressaoInsertStmIdList != null)
                _ExpressaoInsertStmIdList.Aceite(Visitante);
            // Shape choice: a null body means the VALUES shape, whose four parts must all be set
            // since they are visited without checks.
            if (_ExpressaoInsertStmBody != null)
                _ExpressaoInsertStmBody.Aceite(Visitante);
            else
            {
                _ExpressaoValues.Aceite(Visitante);
                _ExpressaoParenteseEsquerda.Aceite(Visitante);
                _ExpressaoExprList.Aceite(Visitante);
                _ExpressaoParenteseDireita.Aceite(Visitante);
            }
        }

        #endregion

        #region TO SQL

        /// <summary>
        /// INSTRUÇÃO INSERT SQL
        /// </summary>
        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder Result = new SqlStringBuilder();
            // A new builder on each call, filled in SQL order.
            Result.Append(_ExpressaoInsert);
            Result.Append(_ExpressaoInto);
            Result.Append(_ExpressaoId);
            // Appended in both shapes, with no null check. In the body shape this field is always
            // null.
            Result.Append(_ExpressaoInsertStmIdList);

            // The same test as in Aceite, so text and visit order follow the same shape.
            if (_ExpressaoInsertStmBody != null)
            {
                Result.Append(_ExpressaoInsertStmBody);
            }
            else
            {
                Result.Append(_ExpressaoValues);
                Result.Append(_ExpressaoParenteseEsquerda);
                Result.Append(_ExpressaoExprList);
                Result.Append(_ExpressaoParenteseDireita);
            }
            return Result;

        }

        #endregion
    }
}
