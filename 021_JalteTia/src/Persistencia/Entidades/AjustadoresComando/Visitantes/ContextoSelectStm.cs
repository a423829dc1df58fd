/*
 * Gathers the table references and joins met inside one simple SELECT and then rewrites that
 * statement. AjusteExpressao first replaces the FROM clause with a flat list of the gathered
 * tables. It then folds each join's condition into the WHERE clause through
 * ExpressaoSQLExpressionJoinOracle, so every table and join must be added before it runs.
 */
using System.Collections.Generic;
using JalteTia.Persistencia.ParserSQL;
using JalteTia.Persistencia.ParserSQL.Implementacao;

namespace JalteTia.Persistencia.Entidades.AjustadoresComando.Visitantes
{
	internal class ContextoSelectStm
	{
		private IExpressaoSQLSimpleSelectStm _ExpressaoSelect;
		private IList<IExpressaoSQLTableRef> _ListaDeTabelas = new List<IExpressaoSQLTableRef>();
		private IList<IExpressaoSQLJoin> _ListaDeJoins = new List<IExpressaoSQLJoin>();

		public ContextoSelectStm(IExpressaoSQLSimpleSelectStm ExpressaoSelect)
		{
			this._ExpressaoSelect = ExpressaoSelect;
		}

		public IExpressaoSQLSimpleSelectStm ExpressaoSelect
		{
			get { return _ExpressaoSelect; }
		}

		public void AdicioneTableRef(IExpressaoSQLTableRef TableRef)
		{
			this._ListaDeTabelas.Add(TableRef);
		}

		public void AdicioneJoin(IExpressaoSQLJoin Join)
		{
			this._ListaDeJoins.Add(Join);
		}

		private void AjusteFromClause()
		{
			IEnumerator<IExpressaoSQLTableRef> Enumerator = (IEnumerator<IExpressaoSQLTableRef>)this._ListaDeTabelas.GetEnumerator();

			// With no gathered tables the existing FROM clause is left as it is.
			if (!Enumerator.MoveNext())
				return;

			IExpressaoSQLFromClause ExpressaoFromClause = new ExpressaoSQLFromClause(new ExpressaoSQLTableJoin(Enumerator.Current));

			// Tables A, B, C nest leftwards in gathering order: From(From(From(A), B), C).
			while (Enumerator.MoveNext())
				ExpressaoFromClause = new ExpressaoSQLFromClause(ExpressaoFromClause, new ExpressaoSQLTableJoin(Enumerator.Current));

			this._ExpressaoSelect.ExpressaoFromClause = ExpressaoFromClause;
		}

		private void AjusteWhereClause()
		{
			IEnumerator<IExpressaoSQLJoin> Enumerator = (IEnumerator<IExpressaoSQLJoin>)this._ListaDeJoins.GetEnumerator();

			IExpressaoSQLWhereClause ExpressaoWhereClause = this._ExpressaoSelect.ExpressaoWhereClause;

			// A new empty WHERE clause is made and assigned even when there are no joins; joins
			// J1, J2 yield JoinOracle(JoinOracle(original, J1), J2).
			if (ExpressaoWhereClause == null)
				ExpressaoWhereClause = new ExpressaoSQLWhereClause();

			while (Enumerator.MoveNext())
			{
				ExpressaoWhereClause.ExpressaoExpression =
					new ExpressaoSQLExpressionJoinOracle(ExpressaoWhereClause.ExpressaoExpression, Enumerator.Current);
			}

			this._ExpressaoSelect.ExpressaoWhereClause = ExpressaoWhereClause;
		}

		public void AjusteExpressao()
		{
			AjusteFromClause();
			AjusteWhereClause();
		}
	}
}
