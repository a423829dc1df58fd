/*
 * Rewrites the joins of every simple SELECT as Oracle WHERE conditions. A stack of contexts keeps
 * nested SELECTs apart: each SELECT pushes one, and tables and joins go to the top context.
 * PosVisite applies the rewrite to that SELECT before popping it.
 */
using System.Collections.Generic;
using JalteTia.Persistencia.ParserSQL;

namespace JalteTia.Persistencia.Entidades.AjustadoresComando.Visitantes
{
	public class VisitanteJoinOracle : VisitanteExpressaoSQLAbstrato
	{
		private Stack<ContextoSelectStm> _PilhaDeContextos = new Stack<ContextoSelectStm>();

		internal ContextoSelectStm ContextoSelectAtual
		{
			get { return _PilhaDeContextos.Peek(); }
		}

		#region IVisitorExpressaoSQL Members

		public override void Visite(IExpressaoSQLSimpleSelectStm Expressao)
		{
			_PilhaDeContextos.Push(new ContextoSelectStm(Expressao));
		}

		public override void Visite(IExpressaoSQLTableRef TableRef)
		{
			if (ContextoSelectAtual != null)
				ContextoSelectAtual.AdicioneTableRef(TableRef);
		}

		public override void Visite(IExpressaoSQLJoin Join)
		{
			if (ContextoSelectAtual != null)
				ContextoSelectAtual.AdicioneJoin(Join);
		}

		public override void PosVisite(IExpressaoSQLSimpleSelectStm Expressao)
		{
			// The rewrite must run before Pop, since ContextoSelectAtual reads the top of the
			// stack.
			ContextoSelectAtual.AjusteExpressao();
			_PilhaDeContextos.Pop();
		}

		#endregion
	}
}
