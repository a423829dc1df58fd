/*
 * Represents a function call inside an expression as four parts: the function name terminal, a
 * left parenthesis, one argument expression and a right parenthesis. Aceite gives the visitor the
 * call node and then each part in written order. ToSql concatenates the parts in that same order,
 * so NAME ( expr ) comes out as written. The argument is one expression node, and all four parts
 * are read-write properties.
 */
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// Every part must be non-null before Aceite runs, because it dereferences all four without
    /// checks.
    /// </summary>
    class ExpressaoSQLFuncao : IExpressaoSQLFuncao
    {

        #region PROPRIEDADES

        private IExpressaoSQLTerminal _ExpressaoFuncao;

        private IExpressaoSQLTerminal _ExpressaoParenteseEsquerda;

        private IExpressaoSQLExpression _ExpressaoExpression;

        private IExpressaoSQLTerminal _ExpressaoParenteseDireita;

        #endregion

        #region CONSTRUTOR

        /// <summary>
        /// EXPRESSÃO FUNÇÃO
        /// </summary>
        public ExpressaoSQLFuncao(
            IExpressaoSQLTerminal ExpressaoFuncao,
            IExpressaoSQLTerminal ExpressaoParenteseEsquerda,
            IExpressaoSQLExpression ExpressaoExpression,
            IExpressaoSQLTerminal ExpressaoParenteseDireita)
        {
            _ExpressaoFuncao = ExpressaoFuncao;
            _ExpressaoParenteseEsquerda = ExpressaoParenteseEsquerda;
            _ExpressaoExpression = ExpressaoExpression;
            _ExpressaoParenteseDireita = ExpressaoParenteseDireita;
        }

        #endregion

        #region ACEITE

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            // The call node is seen before its name, parentheses and argument.
            Visitante.Visite(this);

            _ExpressaoFuncao.Aceite(Visitante);
            _ExpressaoParenteseEsquerda.Aceite(Visitante);

            _ExpressaoExpression.Aceite(Visitante);
            _ExpressaoParenteseDireita.Aceite(Visitante);
        }

        #endregion
        
        #region TO SQL

        public SqlStringBuilder ToSql()
        {
            // A new builder on each call. The parentheses are kept as their own terminals, so the
            // text keeps them exactly where the parts place them.
            SqlStringBuilder result = new SqlStringBuilder();
            result.Append(_ExpressaoFuncao);
            result.Append(_ExpressaoParenteseEsquerda);
            result.Append(_ExpressaoExpression);
            result.Append(_ExpressaoParenteseDireita);
            return result;
        }

        #endregion

        #region GET/SET

        /// <summary>
        /// Replacing a part through these setters changes what the next ToSql or Aceite produces,
        /// with no check that the parts still fit together.
        /// </summary>
        public IExpressaoSQLTerminal ExpressaoFuncao
        {
            get { return _ExpressaoFuncao; }
            set { _ExpressaoFuncao = value; }
        }

        public IExpressaoSQLTerminal ExpressaoParenteseEsquerda
        {
            get { return _ExpressaoParenteseEsquerda; }
            set { _ExpressaoParenteseEsquerda = value; }
        }

        public IExpressaoSQLExpression ExpressaoExpression
        {
            get { return _ExpressaoExpression; }
            set { _ExpressaoExpression = value; }
        }

        public IExpressaoSQLTerminal ExpressaoParenteseDireita
        {
            get { return _ExpressaoParenteseDireita; }
            set { _ExpressaoParenteseDireita = value; }
        }

        #endregion

    }
}
