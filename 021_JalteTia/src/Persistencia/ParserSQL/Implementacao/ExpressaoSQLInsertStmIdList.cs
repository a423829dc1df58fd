/*
 * Holds the optional parenthesised column list of an INSERT. An instance built with no arguments
 * means no list. The three-argument form holds a left parenthesis, an identifier list and a right
 * parenthesis. Aceite always reports this node and descends only when the left parenthesis is
 * present. ToSql appends the three parts in order without checks.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// Class: InsertStmIdList
    /// </summary>
    class ExpressaoSQLInsertStmIdList : IExpressaoSQLInsertStmIdList
    {

        #region PROPRIEDADES

        /// <summary>
        /// PARENTESE
        /// </summary>
        private IExpressaoSQLTerminal _ExpressaoParenteseEsquerda;

        /// <summary>
        /// LISTA DE IDENTIFICAÇÃO
        /// </summary>
        private IExpressaoSQLIdList _ExpressaoIdList;

        /// <summary>
        /// PARENTESE
        /// </summary>
        private IExpressaoSQLTerminal _ExpressaoParenteseDireita;

        #endregion

        #region EXPRESSÃO

        /// <summary>
        /// EXPRESSÃO DE INSERT
        /// </summary>
        public ExpressaoSQLInsertStmIdList() { }
 
        /// <summary>
        /// EXPRESSÃO DE LISTA
        /// </summary>
        public ExpressaoSQLInsertStmIdList(
            IExpressaoSQLTerminal ExpressaoParenteseEsquerda,
            IExpressaoSQLIdList ExpressaoIdList,
            IExpressaoSQLTerminal ExpressaoParenteseDireita
        ) {
            // The parts are stored as given; the empty constructor leaves all three null.
            _ExpressaoParenteseEsquerda = ExpressaoParenteseEsquerda;
            _ExpressaoIdList = ExpressaoIdList;
            _ExpressaoParenteseDireita = ExpressaoParenteseDireita;
        }

        #endregion

        #region ACEITE

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            // Only the left parenthesis decides presence, so the list and the right parenthesis
            // must be set along with it.
            if (_ExpressaoParenteseEsquerda != null)
            {
                _ExpressaoParenteseEsquerda.Aceite(Visitante);
                _ExpressaoIdList.Aceite(Visitante);
                _ExpressaoParenteseDireita.Aceite(Visitante);
            }
        }

        #endregion

        #region TO SQL

        public SqlStringBuilder ToSql()
        {
            // For the empty instance all three appended values are null.
            SqlStringBuilder Result = new SqlStringBuilder();
            Result.Append(_ExpressaoParenteseEsquerda);
            Result.Append(_ExpressaoIdList);
            Result.Append(_ExpressaoParenteseDireita);
            return Result;
        }
        #endregion

    }
}
