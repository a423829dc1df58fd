/*
 * Holds one selected column source in one of four mutually exclusive forms: a plain identifier, an
 * aggregate, a function call, or a parenthesized subquery. Each form has an optional alias clause.
 * Each constructor sets only the fields of its own form and leaves the rest null. ToSql and Aceite
 * test each field for null to find the form that is in use. The parser creates instances with
 * Activator, so the three two-argument constructors are told apart only by the runtime type of the
 * first argument.
 */
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
	public class ExpressaoSQLColumnOrigem: IExpressaoSQLColumnOrigem
	{
        private IExpressaoSQLTerminal _ExpressaoId;
        private IExpressaoSQLAsClause _ExpressaoAsClause;
        private IExpressaoSQLAggregate _ExpressaoAggregate;
        private IExpressaoSQLFuncao _ExpressaoFuncao;
        private IExpressaoSQLTerminal _ExpressaoParenteseEsquerda;
        private IExpressaoSQLSelectStm _ExpressaoSelectStm;
        private IExpressaoSQLTerminal _ExpressaoParenteseDireita;

        public ExpressaoSQLColumnOrigem(IExpressaoSQLTerminal ExpressaoId, IExpressaoSQLAsClause ExpressaoAsClause)
        {
            _ExpressaoId = ExpressaoId;
            _ExpressaoAsClause = ExpressaoAsClause;
        }

        public ExpressaoSQLColumnOrigem(IExpressaoSQLAggregate ExpressaoAggregate, IExpressaoSQLAsClause ExpressaoAsClause)
        {
            _ExpressaoAggregate = ExpressaoAggregate;
            _ExpressaoAsClause = ExpressaoAsClause;
        }

        public ExpressaoSQLColumnOrigem(IExpressaoSQLFuncao ExpressaoFuncao, IExpressaoSQLAsClause ExpressaoAsClause)
        {
            _ExpressaoFuncao = ExpressaoFuncao;
            _ExpressaoAsClause = ExpressaoAsClause;
        }

		/// <summary>
		/// Subquery form: the left parenthesis, the nested SELECT and the right parenthesis are
		/// stored together. A non-null left parenthesis marks this form for the other methods.
		/// </summary>
		public ExpressaoSQLColumnOrigem(IExpressaoSQLTerminal ExpressaoParenteseEsquerda, 
							            IExpressaoSQLSelectStm ExpressaoSelectStm, 
							            IExpressaoSQLTerminal ExpressaoParenteseDireita, 
							            IExpressaoSQLAsClause ExpressaoAsClause
		                                )
		{
            _ExpressaoParenteseEsquerda = ExpressaoParenteseEsquerda;
            _ExpressaoSelectStm = ExpressaoSelectStm;
            _ExpressaoParenteseDireita = ExpressaoParenteseDireita;
            _ExpressaoAsClause = ExpressaoAsClause;
		}

		/// <summary>
		/// Renders whichever form is set, then the alias. The alias needs no check because the
		/// builder ignores null. For example, a subquery aliased t renders as the parenthesized
		/// SELECT followed by the alias clause's SQL.
		/// </summary>
		public SqlStringBuilder ToSql()
        {
	        SqlStringBuilder sb = new SqlStringBuilder();
	        if (_ExpressaoId != null) sb.Append(_ExpressaoId);
	        if (_ExpressaoParenteseEsquerda != null) 
	        {
	        	sb.Append(_ExpressaoParenteseEsquerda);
	        	sb.Append(_ExpressaoSelectStm);
	        	sb.Append(_ExpressaoParenteseDireita);
	        }
	        if (_ExpressaoAggregate != null) sb.Append(_ExpressaoAggregate);
	        if (_ExpressaoFuncao != null) sb.Append(_ExpressaoFuncao);
	        sb.Append(_ExpressaoAsClause);
	        return sb;
        }        

        /// <summary>
        /// Same order as ToSql, visiting this node first. Unlike ToSql, the alias is null-checked
        /// here because calling Aceite on a null reference would throw.
        /// </summary>
        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            if (_ExpressaoId != null) _ExpressaoId.Aceite(Visitante);
            if (_ExpressaoParenteseEsquerda != null)
            {
            	_ExpressaoParenteseEsquerda.Aceite(Visitante); 
            	_ExpressaoSelectStm.Aceite(Visitante); 
            	_ExpressaoParenteseDireita.Aceite(Visitante); 
            }
            if (_ExpressaoAggregate != null) _ExpressaoAggregate.Aceite(Visitante);
            if (_ExpressaoFuncao != null) _ExpressaoFuncao.Aceite(Visitante);
            if (_ExpressaoAsClause != null) _ExpressaoAsClause.Aceite(Visitante);
        }
		
	}
}
