/*
 * Renders a join condition as a WHERE conjunct in Oracle's (+) outer-join notation. When the
 * direction is LEFT or RIGHT, the constructor runs a visitor over the join's condition that
 * appends (+) to one operand in place. ToSql later prints the previous expression followed by AND,
 * or WHERE if there is none, then the parenthesised condition. The expression properties throw and
 * Aceite is empty, so the node is only meant to be rendered.
 */
using System;
using JalteTia.Persistencia.ParserSQL;
using JalteTia.Persistencia.ParserSQL.Implementacao;

namespace JalteTia.Persistencia.Entidades.AjustadoresComando.Visitantes
{
	internal class ExpressaoSQLExpressionJoinOracle : IExpressaoSQLExpression
	{
		/// <summary>
		/// Walks predicate, additive, multiplicative and negate nodes in turn, keeping each only
		/// when it is the chosen child of the one kept before, so (+) lands on the single value of
		/// the side ObtenhaExpressao picks; it relies on a node being visited before its children.
		/// </summary>
		private abstract class VisitanteOuterJoin : VisitanteExpressaoSQLAbstrato
		{
			private IExpressaoSQLPredExp _ExpressaoPredExp;
			private IExpressaoSQLAddExp _ExpressaoAddExp;
			private IExpressaoSQLMultExp _ExpressaoMultExp;

			protected abstract IExpressaoSQLAddExp ObtenhaExpressao(IExpressaoSQLPredExp Expressao);

			public override void Visite(IExpressaoSQLPredExp Expressao)
			{
				_ExpressaoPredExp = Expressao;
			}

			public override void Visite(IExpressaoSQLAddExp Expressao)
			{
				if (ObtenhaExpressao(_ExpressaoPredExp).Equals(Expressao))
					_ExpressaoAddExp = Expressao;
			}

			public override void Visite(IExpressaoSQLMultExp Expressao)
			{
				if (_ExpressaoAddExp != null && _ExpressaoAddExp.ExpressaoMultExp.Equals(Expressao))
					_ExpressaoMultExp = Expressao;
			}

			public override void Visite(IExpressaoSQLNegateExp Expressao)
			{
				// Example: a LEFT join on a.id = b.id turns the right operand into b.id(+).
				if (_ExpressaoMultExp != null && _ExpressaoMultExp.ExpressaoNegateExp.Equals(Expressao))
					Expressao.ExpressaoValue = new ExpressaoSQLValue(
						new ExpressaoSQLTerminal(Expressao.ExpressaoValue.ToSql().ToString() + "(+)"));
			}
		}

		private class VisitanteJoinEsquerda : VisitanteOuterJoin
		{
			protected override IExpressaoSQLAddExp ObtenhaExpressao(IExpressaoSQLPredExp Expressao)
			{
				return Expressao.ExpressaoAddExpDireita;
			}
		}

		private class VisitanteJoinDireita : VisitanteOuterJoin
		{
			protected override IExpressaoSQLAddExp ObtenhaExpressao(IExpressaoSQLPredExp Expressao)
			{
				// RIGHT marks the left-hand operand, so a.id = b.id becomes a.id(+) = b.id.
				return Expressao.ExpressaoAddExpEsquerda;
			}
		}

		private IExpressaoSQLExpression _Expressao;
		private IExpressaoSQLJoin _ExpressaoJoin;

		public ExpressaoSQLExpressionJoinOracle(IExpressaoSQLExpression Expressao, IExpressaoSQLJoin ExpressaoJoin)
		{
			this._Expressao = Expressao;
			this._ExpressaoJoin = ExpressaoJoin;

			// No direction, or any other word such as INNER, leaves the condition unchanged;
			// upper-casing lets lower-case left and right match too.
			if (_ExpressaoJoin.ExpressaoDirecaoJoin != null)
			{
				String Direcao = _ExpressaoJoin.ExpressaoDirecaoJoin.Terminal.ToUpper();

				if (Direcao.Equals("LEFT"))
					_ExpressaoJoin.ExpressaoExpression.Aceite(new VisitanteJoinEsquerda());
				else if (Direcao.Equals("RIGHT"))
					_ExpressaoJoin.ExpressaoExpression.Aceite(new VisitanteJoinDireita());
			}
		}

		#region IExpressaoSQLExpression Members

		public IExpressaoSQLAndExp ExpressaoAndExp
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
			set
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public IExpressaoSQLTerminal ExpressaoOr
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
			set
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public IExpressaoSQLExpression ExpressaoExpression
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
			set
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public void Aceite(IVisitorExpressaoSQL Visitante)
		{
		}

		#endregion

		#region IExpressaoSQL Members

		public SqlStringBuilder ToSql()
		{
			SqlStringBuilder Retorno = new SqlStringBuilder();

			if (_Expressao == null)
				Retorno.Append("WHERE");
			else
			{
				Retorno.Append(_Expressao);
				Retorno.Append("AND");
			}

			Retorno.Append("(");

			Retorno.Append(_ExpressaoJoin.ExpressaoExpression);

			Retorno.Append(")");

			return Retorno;
		}

		#endregion
	}
}
