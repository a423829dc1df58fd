/*
 * Holds a comma-separated list of selected columns as a right-recursive chain: one column source,
 * optionally followed by a comma and the remaining list. The parser picks the constructor by the
 * number of symbols in the rule. ToSql renders the chain in order, and Aceite visits it in
 * pre-order.
 */
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    public class ExpressaoSQLColumnList : IExpressaoSQLColumnList
    {
        private IExpressaoSQL _ExpressaoColumnOrigem;
        private IExpressaoSQL _ExpressaoVirgula;
        private IExpressaoSQL _ExpressaoColumnList;
        
        public ExpressaoSQLColumnList(IExpressaoSQL ExpressaoColumnOrigem):this(ExpressaoColumnOrigem, null, null)
        {
        }

        public ExpressaoSQLColumnList(IExpressaoSQL ExpressaoColumnOrigem, 
                                      IExpressaoSQL ExpressaoVirgula,
                                      IExpressaoSQL ExpressaoColumnList)
        {
            _ExpressaoColumnOrigem=ExpressaoColumnOrigem;
            _ExpressaoVirgula=ExpressaoVirgula;
            _ExpressaoColumnList=ExpressaoColumnList;
        }

        public SqlStringBuilder ToSql()
        {
	        SqlStringBuilder sb = new SqlStringBuilder();
	        sb.Append(_ExpressaoColumnOrigem);
	        sb.Append(_ExpressaoVirgula);
	        sb.Append(_ExpressaoColumnList);
	        return sb;
        }        

        /// <summary>
        /// Whether a comma is present decides whether the tail is visited, so a non-null comma
        /// requires a non-null tail.
        /// </summary>
        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
        	Visitante.Visite(this);
            _ExpressaoColumnOrigem.Aceite(Visitante);
            if (_ExpressaoVirgula != null)
            {
                _ExpressaoVirgula.Aceite(Visitante);
                _ExpressaoColumnList.Aceite(Visitante);
            }
        }
    }
}
