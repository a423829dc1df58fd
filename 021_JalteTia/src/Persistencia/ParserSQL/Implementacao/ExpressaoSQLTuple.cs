/*
 * A SQL tuple node, which takes one of two forms: a parenthesized SELECT, or a parenthesized
 * expression list between explicit parenthesis terminals. Aceite visits the node, then its
 * non-null children in order.
 */
using System.Linq;
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    class ExpressaoSQLTuple : IExpressaoSQLTuple
    {
        private IExpressaoSQLSelectStmPar _ExpressaoSelectStmPar;

        private IExpressaoSQLTerminal _ExpressaoParenteseEsquerda;
        private IExpressaoSQLExprList _ExpressaoExprList;
        private IExpressaoSQLTerminal _ExpressaoParenteseDireita;

        /// <summary>
        /// The SELECT form; the three parts of the list form stay null.
        /// </summary>
        public ExpressaoSQLTuple(IExpressaoSQLSelectStmPar ExpressaoSelectStmPar)
        {
            _ExpressaoSelectStmPar = ExpressaoSelectStmPar;
        }

        /// <summary>
        /// The list form, "(" list ")"; _ExpressaoSelectStmPar stays null.
        /// </summary>
        public ExpressaoSQLTuple(IExpressaoSQLTerminal ExpressaoParenteseEsquerda, IExpressaoSQLExprList ExpressaoExprList, IExpressaoSQLTerminal ExpressaoParenteseDireita)
        {
            _ExpressaoParenteseEsquerda = ExpressaoParenteseEsquerda;
            _ExpressaoExprList = ExpressaoExprList;
            _ExpressaoParenteseDireita = ExpressaoParenteseDireita;
        }

        /// <summary>
        /// Null checks skip whichever form was not used.
        /// </summary>
        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            if (_ExpressaoSelectStmPar != null)
                _ExpressaoSelectStmPar.Aceite(Visitante);
            if (_ExpressaoParenteseEsquerda != null)
                _ExpressaoParenteseEsquerda.Aceite(Visitante);
            if (_ExpressaoExprList != null)
                _ExpressaoExprList.Aceite(Visitante);
            if (_ExpressaoParenteseDireita != null)
                _ExpressaoParenteseDireita.Aceite(Visitante);
        }

        /// <summary>
        /// All four slots are appended whatever the form, so the unused ones are passed to Append
        /// as null.
        /// </summary>
        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.Append(_ExpressaoSelectStmPar);
            builder.Append(_ExpressaoParenteseEsquerda);
            builder.Append(_ExpressaoExprList);
            builder.Append(_ExpressaoParenteseDireita);
            return builder;
        }
    }
}
