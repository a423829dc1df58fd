/*
 * Represents a chain of negation-level operands joined by an operation terminal, nested to the
 * right. Each node holds one operand and, when more follow, the operator and the rest of the
 * chain. For a op b op c the top node holds a, op and a node holding b, op and a node holding c
 * alone. Aceite and ToSql walk operand, operator, tail, so the text keeps its written order. The
 * parts are read-write properties.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// Class: MultExp
    /// </summary>
    public class ExpressaoSQLMultExp : IExpressaoSQLMultExp
    {

        #region PROPRIEDADES

        private IExpressaoSQLNegateExp _ExpressaoNegateExp;

        private IExpressaoSQLTerminal _ExpressaoOperacao;

        private IExpressaoSQLMultExp _ExpressaoMultExp;

        #endregion

        #region CONSTRUTOR

        /// <summary>
        /// Class: MultExp
        /// </summary>
        public ExpressaoSQLMultExp(
            IExpressaoSQLNegateExp ExpressaoNegateExp
        )
            : this(ExpressaoNegateExp, null, null)
        { }

        /// <summary>
        /// Class: MultExp
        /// </summary>
        public ExpressaoSQLMultExp(
            IExpressaoSQLNegateExp ExpressaoNegateExp,
            IExpressaoSQLTerminal ExpressaoOperacao,
            IExpressaoSQLMultExp ExpressaoMultExp
        ) {
            // The one-argument constructor reaches this with null operator and tail, which ends
            // the chain.
            _ExpressaoNegateExp = ExpressaoNegateExp;
            _ExpressaoOperacao = ExpressaoOperacao;
            _ExpressaoMultExp = ExpressaoMultExp;
        }

        #endregion

        #region ACEITE

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            // The node is seen before its operand.
            Visitante.Visite(this);
            _ExpressaoNegateExp.Aceite(Visitante);
            // Only the operator decides whether the tail is visited, so a set operator needs a set
            // tail.
            if (_ExpressaoOperacao != null)
            {
                _ExpressaoOperacao.Aceite(Visitante);
                _ExpressaoMultExp.Aceite(Visitante);
            }
        }

        #endregion

        #region TO SQL

        public SqlStringBuilder ToSql()
        {
            // No null checks: a chain end appends its operand followed by two null values.
            SqlStringBuilder Result = new SqlStringBuilder();
            Result.Append(_ExpressaoNegateExp);
            Result.Append(_ExpressaoOperacao);
            Result.Append(_ExpressaoMultExp);
            return Result;
        }

        #endregion

        #region GET/SET


        /// <summary>
        /// Changing the operator or tail through these setters changes the next walk. Setting an
        /// operator without a tail leaves Aceite a null tail to dereference.
        /// </summary>
        public IExpressaoSQLNegateExp ExpressaoNegateExp
        {
            get { return _ExpressaoNegateExp; }
            set { _ExpressaoNegateExp = value; }
        }

        public IExpressaoSQLTerminal ExpressaoOperacao
        {
            get { return _ExpressaoOperacao; }
            set { _ExpressaoOperacao = value; }
        }

        public IExpressaoSQLMultExp ExpressaoMultExp
        {
            get { return _ExpressaoMultExp; }
            set { _ExpressaoMultExp = value; }
        }

        #endregion

    }
}
