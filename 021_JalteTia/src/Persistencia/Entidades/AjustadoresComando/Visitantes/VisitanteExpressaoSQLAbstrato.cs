/*
 * Base visitor for the SQL expression tree with an empty body for every node type, so each
 * concrete visitor overrides only the nodes it handles. Visite is the hook for entering a node.
 * PosVisite, offered only for simple SELECT, FROM and WHERE, is where the other visitors finish
 * work on a SELECT after the nodes inside it have been met.
 */
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.Entidades.AjustadoresComando.Visitantes
{
	public abstract class VisitanteExpressaoSQLAbstrato : IVisitorExpressaoSQL
	{
		#region IVisitorExpressaoSQL Members

		/// <summary>
		/// The additive, multiplicative, negate and predicate hooks are the ones the Oracle
		/// outer-join visitor links together to find the operand that gets (+).
		/// </summary>
		public virtual void Visite(IExpressaoSQLAddExp Expressao)
		{

		}

		public virtual void Visite(IExpressaoSQLAggregate Expressao)
		{

		}

		public virtual void Visite(IExpressaoSQLAndExp Expressao)
		{

		}

		public virtual void Visite(IExpressaoSQLAsClause Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLColumnList Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLColumnOrigem Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLColumns Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLExpression Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLExprList Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLFromClause Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLFuncao Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLGroupClause Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLHavingClause Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLIdList Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLJoin Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLMultExp Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLNegateExp Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLNotExp Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLOrderClause Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLOrderList Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLOrderType Expressao)
		{
		}

		/// <summary>
		/// Overridden by the parameter visitors, which change a parameter's prefix and, for OLE DB,
		/// its name.
		/// </summary>
		public virtual void Visite(IExpressaoSQLParametro Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLPredExp Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLQuery Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLRestriction Expressao)
		{
		}

		/// <summary>
		/// Overridden by the join and visibility visitors to start a new per-SELECT context.
		/// </summary>
		public virtual void Visite(IExpressaoSQLSimpleSelectStm Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLTerminal Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLTuple Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLValue Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLWhereClause Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLInsertStmIdList Expressao)
		{

		}

		public virtual void Visite(IExpressaoSQLInsertStm Expressao)
		{

		}

		public virtual void Visite(IExpressaoSQLDeleteStm Expressao)
		{

		}

		public virtual void Visite(IExpressaoSQLAssignList Expressao)
		{
		}

		public virtual void Visite(IExpressaoSQLUpdateStm Expressao)
		{
		}

		/// <summary>
		/// Overridden to collect tables for the FROM rewrite and for visibility filters.
		/// </summary>
		public virtual void Visite(IExpressaoSQLTableRef Expressao)
		{

		}

		public virtual void Visite(IExpressaoSQLTableJoin Expressao)
		{

		}

		public virtual void Visite(IExpressaoSQLIdAsClause Expressao)
		{

		}

		/// <summary>
		/// PosVisite of a simple SELECT is where those visitors apply what they gathered and drop
		/// its context.
		/// </summary>
		public virtual void PosVisite(IExpressaoSQLSimpleSelectStm Expressao)
		{
		}

		public virtual void PosVisite(IExpressaoSQLFromClause Expressao)
		{

		}

		public virtual void PosVisite(IExpressaoSQLWhereClause Expressao)
		{

		}

		/// <summary>
		/// From here on the methods are not virtual, so a subclass cannot override them; a
		/// same-named method in a subclass is not reached through IVisitorExpressaoSQL.
		/// </summary>
		public void Visite(IExpressaoSQLInsertStmBody Expressao)
		{
		}

		public void Visite(IExpressaoSQLSelectStm Expressao)
		{

		}

		public void Visite(IExpressaoSQLUnionList Expressao)
		{

		}

		public void Visite(IExpressaoSQLUnionStmLeft Expressao)
		{

		}

		public void Visite(IExpressaoSQLSelectStmPar Expressao)
		{

		}

		#endregion
	}
}
