/*
 * Holds the source part of an INSERT built from a select statement, optionally preceded by a
 * parenthesised identifier list. ToSql picks the shape by the left parenthesis: without it only
 * the select is emitted, and with it the output is the parenthesis, list, parenthesis and then the
 * select. Aceite checks each part on its own and visits the select first. So the visit order
 * differs from the text order ToSql produces whenever the list is present.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// Class: InsertStmBody
    /// </summary>
    public class ExpressaoSQLInsertStmBody : IExpressaoSQLInsertStmBody
    {

        #region PROPRIEDADES

        /// <summary>
        /// SELECT STM
        /// </summary>
        private IExpressaoSQLSelectStm _SelectStm;

        /// <summary>
        /// PARENTESE
        /// </summary>
        private IExpressaoSQLTerminal _ExpressaoParenteseEsquerda;

        /// <summary>
        /// LISTA DE IDENTIFICAÇÕES
        /// </summary>
        private IExpressaoSQLIdList _ExpressaoIdList;

        /// <summary>
        /// PARENTESE
        /// </summary>
        private IExpressaoSQLTerminal _ExpressaoParenteseDireita;

        #endregion

        #region CONSTRUTORES

        /// <summary>
        /// EXPRESSÃO DO INSERT
        /// </summary>
        public ExpressaoSQLInsertStmBody(
            IExpressaoSQLSelectStm SelectStm)
        {
            // The one-argument form leaves the parentheses and list null, which ToSql reads as the
            // select-only shape.
            _SelectStm = SelectStm;
        }
        
        /// <summary>
        /// EXPRESSÃO DO INSERT
        /// </summary>
        public ExpressaoSQLInsertStmBody(
            ExpressaoSQLTerminal ExpressaoParenteseEsquerda,
            IExpressaoSQLIdList ExpressaoIdList,
            IExpressaoSQLTerminal ExpressaoParenteseDireita,
            IExpressaoSQLSelectStm SelectStm
        ) : this(SelectStm)
        {
            // Set after the chained constructor has stored the select. The left parenthesis
            // parameter is the concrete ExpressaoSQLTerminal type, not the interface.
            _ExpressaoParenteseEsquerda = ExpressaoParenteseEsquerda;
            _ExpressaoIdList = ExpressaoIdList;
            _ExpressaoParenteseDireita = ExpressaoParenteseDireita;
        }        

        #endregion

        #region ACEITE

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            // The body node is seen before any part.
            Visitante.Visite(this);

            // The select is visited ahead of the parenthesised list, unlike the text order.
            if(_SelectStm != null) _SelectStm.Aceite(Visitante);
            if (_ExpressaoParenteseEsquerda != null) _ExpressaoParenteseEsquerda.Aceite(Visitante);
            if (_ExpressaoIdList != null) _ExpressaoIdList.Aceite(Visitante);
            if (_ExpressaoParenteseDireita != null) _ExpressaoParenteseDireita.Aceite(Visitante);
        }
        

        #endregion

        #region TO SQL

        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder Result = new SqlStringBuilder();
            // Only the left parenthesis selects the shape. When it is set, the list and the right
            // parenthesis are appended too, without their own checks.
            if (_ExpressaoParenteseEsquerda == null)
            {
                Result.Append(_SelectStm);
            }
            else
            {
                Result.Append(_ExpressaoParenteseEsquerda);
                Result.Append(_ExpressaoIdList);
                Result.Append(_ExpressaoParenteseDireita);
                Result.Append(_SelectStm);
            }            
            return Result;
        }

        #endregion

    }
}
