/*
 * Holds one additive level of a parsed SQL expression as a right-recursive chain: a multiplicative
 * operand, optionally followed by an operator token and the rest of the chain. For example, a + b
 * + c is stored as a, +, (b, +, (c)). The parser calls the one-argument constructor for a lone
 * operand and the three-argument one when an operator follows. Aceite walks the chain in pre-order
 * for a visitor, and ToSql joins the parts' SQL.
 */
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    public class ExpressaoSQLAddExp : IExpressaoSQLAddExp
    {
        private IExpressaoSQLMultExp _ExpressaoMultExp;
        private IExpressaoSQLTerminal _ExpressaoOperacao;
        private IExpressaoSQLAddExp _ExpressaoAddExp;
        
        public ExpressaoSQLAddExp(IExpressaoSQLMultExp ExpressaoMultExp):this(ExpressaoMultExp, null, null)
        {
        }

        /// <summary>
        /// The parser passes the reduced rule's symbols to this constructor positionally, so the
        /// parameter order must match the grammar rule.
        /// </summary>
        public ExpressaoSQLAddExp(IExpressaoSQLMultExp ExpressaoMultExp, 
                                  IExpressaoSQLTerminal ExpressaoOperacao,
                                  IExpressaoSQLAddExp ExpressaoAddExp)
        {
            _ExpressaoMultExp=ExpressaoMultExp;
            _ExpressaoOperacao=ExpressaoOperacao;
            _ExpressaoAddExp=ExpressaoAddExp;
        }

        /// <summary>
        /// Visits this node before its children. The operator and tail are set together, so a
        /// non-null operator is taken to mean the tail is non-null too.
        /// </summary>
        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
        	Visitante.Visite(this);
            _ExpressaoMultExp.Aceite(Visitante);
            if (_ExpressaoOperacao != null)
            {
                _ExpressaoOperacao.Aceite(Visitante);
                _ExpressaoAddExp.Aceite(Visitante);
            }
        }

        /// <summary>
        /// SqlStringBuilder skips null parts, so the single-operand form yields only the operand's
        /// SQL, with no separate branch.
        /// </summary>
        public SqlStringBuilder ToSql()
        {
	        SqlStringBuilder sb = new SqlStringBuilder();
	        sb.Append(_ExpressaoMultExp);
	        sb.Append(_ExpressaoOperacao);
	        sb.Append(_ExpressaoAddExp);
	        return sb;
        }        
        
        public IExpressaoSQLMultExp ExpressaoMultExp
        {
            get { return _ExpressaoMultExp; }
            set { _ExpressaoMultExp = value; }
        }

        public IExpressaoSQLTerminal ExpressaoOperacao
        {
            get { return _ExpressaoOperacao; }
            set { _ExpressaoOperacao = value; }
        }

        public IExpressaoSQLAddExp ExpressaoAddExp
        {
            get { return _ExpressaoAddExp; }
            set { _ExpressaoAddExp = value; }
        }
    }
}
