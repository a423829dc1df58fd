/*
 * Wraps a value with an optional negation terminal in front of it. The one-argument constructor
 * leaves the negation null, giving a plain value. Aceite reports this node, then the negation if
 * set, then the value. ToSql appends the negation and the value in that order. Both parts are
 * read-write properties.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// Class: NegateExp
    /// </summary>
    public class ExpressaoSQLNegateExp : IExpressaoSQLNegateExp
    {

        #region PROPRIEDADES

        private IExpressaoSQLTerminal _ExpressaoNegacao;

        private IExpressaoSQLValue _ExpressaoValue;

        #endregion

        #region CONSTRUTORES

        /// <summary>
        /// EXPRESSÃO DE NEGAÇÃO
        /// </summary>
        public ExpressaoSQLNegateExp(
            IExpressaoSQLValue ExpressaoValue
        )
            : this(null, ExpressaoValue)
        { }

        /// <summary>
        /// EXPRESSÃO DE NEGAÇÃO
        /// </summary>
        /// <param name="ExpressaoNegacao">NEGAÇÃO</param>
        /// <param name="ExpressaoValue">VALOR</param>
        public ExpressaoSQLNegateExp(
            IExpressaoSQLTerminal ExpressaoNegacao,
            IExpressaoSQLValue ExpressaoValue
        ) {
            // The negation may be null; the value is required because Aceite visits it without a
            // check.
            _ExpressaoNegacao = ExpressaoNegacao;
            _ExpressaoValue = ExpressaoValue;
        }

        #endregion

        #region ACEITE

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            // The negation is visited ahead of the value, matching the text order.
            if (_ExpressaoNegacao != null) _ExpressaoNegacao.Aceite(Visitante);
            _ExpressaoValue.Aceite(Visitante);
        }

        #endregion

        #region TO SQL

        public SqlStringBuilder ToSql()
        {
            // The negation is appended even when null, with no check.
            SqlStringBuilder Result = new SqlStringBuilder();
            Result.Append(_ExpressaoNegacao);
            Result.Append(_ExpressaoValue);
            return Result;
        }

        #endregion

        #region GET/SET

        /// <summary>
        /// Setting the negation to null turns the node into a plain value for later walks.
        /// </summary>
        public IExpressaoSQLTerminal ExpressaoNegacao
        {
            get { return this._ExpressaoNegacao; }
            set { this._ExpressaoNegacao = value; }
        }

        public IExpressaoSQLValue ExpressaoValue
        {
            get { return this._ExpressaoValue; }
            set { this._ExpressaoValue = value; }
        }

        #endregion

    }
}
