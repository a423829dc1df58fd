/*
 * Holds a comma-separated list of assignments of the form identifier = expression as a
 * right-recursive chain. The three-argument constructor builds the last item. The five-argument
 * constructor builds an item followed by a comma and the rest of the list. For example, a = 1, b =
 * 2 becomes (a, =, 1, ",", (b, =, 2)). Aceite visits in pre-order, and ToSql concatenates the
 * parts in the same order.
 */
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    internal class ExpressaoSQLAssignList : IExpressaoSQLAssignList
    {
        private IExpressaoSQLTerminal _ExpressaoId;
        private IExpressaoSQLTerminal _ExpressaoIgual;
        private IExpressaoSQLExpression _ExpressaoExpression;
        private IExpressaoSQLTerminal _ExpressaoVirgula;
        private IExpressaoSQLAssignList _ExpressaoAssignList;
        
        public ExpressaoSQLAssignList(IExpressaoSQLTerminal ExpressaoId, 
                                      IExpressaoSQLTerminal ExpressaoIgual,
                                      IExpressaoSQLExpression ExpressaoExpression)
            :this(ExpressaoId, ExpressaoIgual, ExpressaoExpression, null, null)
        {
        }

        public ExpressaoSQLAssignList(IExpressaoSQLTerminal ExpressaoId, 
                                      IExpressaoSQLTerminal ExpressaoIgual,
                                      IExpressaoSQLExpression ExpressaoExpression,
                                      IExpressaoSQLTerminal ExpressaoVirgula,
                                      IExpressaoSQLAssignList ExpressaoAssignList)
        {
            _ExpressaoId=ExpressaoId;
            _ExpressaoIgual=ExpressaoIgual;
            _ExpressaoExpression=ExpressaoExpression;
            _ExpressaoVirgula=ExpressaoVirgula;
            _ExpressaoAssignList=ExpressaoAssignList;
        }

        /// <summary>
        /// Identifier, equals sign and expression are always required. The comma and the tail are
        /// checked separately, though the parser sets them together.
        /// </summary>
        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
        	Visitante.Visite(this);
            _ExpressaoId.Aceite(Visitante);
            _ExpressaoIgual.Aceite(Visitante);
            _ExpressaoExpression.Aceite(Visitante);
            if (_ExpressaoVirgula != null) _ExpressaoVirgula.Aceite(Visitante);
            if (_ExpressaoAssignList != null) _ExpressaoAssignList.Aceite(Visitante);
        }

        /// <summary>
        /// For the last item the comma and tail are null and emit nothing, so no trailing comma
        /// appears.
        /// </summary>
        public SqlStringBuilder ToSql()
        {
	        SqlStringBuilder sb = new SqlStringBuilder();
	        sb.Append(_ExpressaoId);
	        sb.Append(_ExpressaoIgual);
	        sb.Append(_ExpressaoExpression);
	        sb.Append(_ExpressaoVirgula);
	        sb.Append(_ExpressaoAssignList);
	        return sb;
        }        
    }
}
