/*
 * Holds a column or table alias in which the AS keyword is optional. There are three construction
 * forms: empty, identifier only, or AS plus identifier. ToSql and Aceite both skip whichever parts
 * are null.
 */
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
	public class ExpressaoSQLAsClause: IExpressaoSQLAsClause
	{
        private IExpressaoSQLTerminal _ExpressaoAs;
        private IExpressaoSQLTerminal _ExpressaoId;

        public ExpressaoSQLAsClause()
        {
        }
		
        /// <summary>
        /// Used when the alias is written without AS, so only the identifier is kept and the
        /// keyword stays null.
        /// </summary>
        public ExpressaoSQLAsClause(IExpressaoSQLTerminal ExpressaoId)
            :this(null, ExpressaoId)
        {
        }
		
        public ExpressaoSQLAsClause(IExpressaoSQLTerminal ExpressaoAs, IExpressaoSQLTerminal ExpressaoId)
        {
            _ExpressaoAs=ExpressaoAs;
            _ExpressaoId=ExpressaoId;
        }
		
        public SqlStringBuilder ToSql()
        {
	        SqlStringBuilder sb = new SqlStringBuilder();
	        sb.Append(_ExpressaoAs);
			sb.Append(_ExpressaoId);
	        return sb;
        }

        /// <summary>
        /// Both parts are null-checked because the parameterless constructor leaves both unset.
        /// </summary>
        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
        	Visitante.Visite(this);
            if (_ExpressaoAs != null) _ExpressaoAs.Aceite(Visitante);
            if (_ExpressaoId != null) _ExpressaoId.Aceite(Visitante);
        }
		
        public IExpressaoSQLTerminal ExpressaoAs
        {
            get { return _ExpressaoAs; }
            set { _ExpressaoAs = value; }
        }

        public IExpressaoSQLTerminal ExpressaoId
        {
            get { return _ExpressaoId; }
            set { _ExpressaoId = value; }
        }
	}
}
