/*
 * Holds one AND level of a parsed SQL condition as a right-recursive chain: a NOT-level operand,
 * optionally followed by an AND token and the rest of the chain. For example, x AND y AND z
 * becomes x, AND, (y, AND, (z)). The parser chooses the constructor by the number of symbols in
 * the reduced rule. Aceite visits the chain in pre-order, and ToSql concatenates it.
 */
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    internal class ExpressaoSQLAndExp : IExpressaoSQLAndExp
    {
        private IExpressaoSQLNotExp _ExpressaoNotExp;
        private IExpressaoSQLTerminal _ExpressaoTerminal;
        private IExpressaoSQLAndExp _ExpressaoAndExp;
        
        public ExpressaoSQLAndExp(IExpressaoSQLNotExp ExpressaoNotExp):this(ExpressaoNotExp, null, null)
        {
        }

        public ExpressaoSQLAndExp(IExpressaoSQLNotExp ExpressaoNotExp, 
                                  IExpressaoSQLTerminal ExpressaoTerminal,
                                  IExpressaoSQLAndExp ExpressaoAndExp)
        {
            _ExpressaoNotExp=ExpressaoNotExp;
            _ExpressaoTerminal=ExpressaoTerminal;
            _ExpressaoAndExp=ExpressaoAndExp;
        }

        /// <summary>
        /// The terminal and tail are set together. A non-null terminal therefore requires a
        /// non-null tail, and a lone operand visits only the NOT-level node.
        /// </summary>
        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
        	Visitante.Visite(this);
            _ExpressaoNotExp.Aceite(Visitante);
            if (_ExpressaoTerminal != null)
            {
                _ExpressaoTerminal.Aceite(Visitante);
                _ExpressaoAndExp.Aceite(Visitante);
            }
        }

        /// <summary>
        /// Null terminal and tail add nothing through SqlStringBuilder, so a lone operand renders
        /// as its own SQL.
        /// </summary>
        public SqlStringBuilder ToSql()
        {
	        SqlStringBuilder sb = new SqlStringBuilder();
	        sb.Append(_ExpressaoNotExp);
	        sb.Append(_ExpressaoTerminal);
	        sb.Append(_ExpressaoAndExp);
	        return sb;
        }        
        
        public IExpressaoSQLNotExp ExpressaoNotExp
        {
            get { return _ExpressaoNotExp; }
            set { _ExpressaoNotExp = value; }
        }

        public IExpressaoSQLTerminal ExpressaoTerminal
        {
            get { return _ExpressaoTerminal; }
            set { _ExpressaoTerminal = value; }
        }

        public IExpressaoSQLAndExp ExpressaoAndExp
        {
            get { return _ExpressaoAndExp; }
            set { _ExpressaoAndExp = value; }
        }
    }
}
