/*
 * Adds row-visibility filters to each simple SELECT. For each table reference it asks
 * IMapaVisibilidade for a filter template and points its ${field} placeholders at the table's
 * alias. The result goes onto a per-SELECT list kept on a stack, so nested SELECTs stay apart.
 * PosVisite pops the list, joins the filters with AND and wraps the WHERE clause in
 * ExpressaoVisibilidade, which prints the original clause followed by the filters.
 */
using System;
using System.Collections.Generic;
using JalteTia.Persistencia.ParserSQL;
using JalteTia.Seguranca.Interfaces;
using System.Text.RegularExpressions;
using JalteTia.Persistencia.ParserSQL.Implementacao;

namespace JalteTia.Persistencia.Entidades.AjustadoresComando.Visitantes
{
	public class VisitanteVisibilidade : VisitanteExpressaoSQLAbstrato
	{
		/// <summary>
		/// Every member but ToSql forwards to the wrapped clause, so visitors and property changes
		/// still reach the original.
		/// </summary>
		private class ExpressaoVisibilidade : IExpressaoSQLWhereClause
		{
			private IExpressaoSQLWhereClause _ExpressaoWhereClause;
			private String _Filtro;

			public ExpressaoVisibilidade(IExpressaoSQLWhereClause ExpressaoWhereClause, String Filtro)
			{
				_ExpressaoWhereClause = ExpressaoWhereClause;
				_Filtro = Filtro;
			}

			#region IExpressaoSQLWhereClause Members

			public IExpressaoSQLTerminal ExpressaoWhere
			{
				get { return _ExpressaoWhereClause.ExpressaoWhere; }
				set { _ExpressaoWhereClause.ExpressaoWhere = value; }
			}

			public IExpressaoSQLExpression ExpressaoExpression
			{
				get { return _ExpressaoWhereClause.ExpressaoExpression; }
				set { _ExpressaoWhereClause.ExpressaoExpression = value; }
			}

			public void Aceite(IVisitorExpressaoSQL Visitante)
			{
				_ExpressaoWhereClause.Aceite(Visitante);
			}

			#endregion

			#region IExpressaoSQL Members

			public SqlStringBuilder ToSql()
			{
				SqlStringBuilder Retorno = _ExpressaoWhereClause.ToSql();

				// When the original clause has no WHERE keyword of its own, the filters open one;
				// otherwise they are ANDed on.
				if (_ExpressaoWhereClause.ExpressaoWhere == null)
					Retorno.Append("WHERE");
				else
					Retorno.Append("AND");
				Retorno.Append("(");
				Retorno.Append(_Filtro);
				Retorno.Append(")");
				return Retorno;
			}

			#endregion
		}

		/// <summary>
		/// Captures the non-blank name inside ${...}; with alias c, the template ${ativo} = 1
		/// becomes c.ativo = 1.
		/// </summary>
		private static Regex _ExpressaoRegular = new Regex(@"\${(?<campo>\S+)\}", RegexOptions.Compiled);

		private IMapaVisibilidade _MapaVisibilidade;
		private Stack<List<string>> _FiltrosPorSelect = new Stack<List<string>>();

		public VisitanteVisibilidade(IMapaVisibilidade MapaVisibilidade)
		{
			_MapaVisibilidade = MapaVisibilidade;
		}

		public override void Visite(IExpressaoSQLSimpleSelectStm Expressao)
		{
			_FiltrosPorSelect.Push(new List<string>());
		}

		public override void Visite(IExpressaoSQLTableRef Expressao)
		{
			IExpressaoSQLIdAsClause IdentacaoTabela = Expressao.ExpressaoIdAsClause;
			if (_FiltrosPorSelect.Count != 0 && IdentacaoTabela != null)
			{
				List<string> LstFiltrosPorTabela = _FiltrosPorSelect.Peek();
				string NomeTabela = IdentacaoTabela.ExpressaoId.Terminal;
				// Without an AS alias the table name is used, so CLIENTE yields CLIENTE.field.
				string ApelidoDaTabela = NomeTabela;

				if (IdentacaoTabela.ExpressaoAsClause != null && IdentacaoTabela.ExpressaoAsClause.ExpressaoId != null)
					ApelidoDaTabela = IdentacaoTabela.ExpressaoAsClause.ExpressaoId.Terminal;

				// A null or empty filter leaves the table unrestricted.
				string Visibilidade = _MapaVisibilidade.ObtenhaVisibilidadeTabela(NomeTabela);
				if (!string.IsNullOrEmpty(Visibilidade))
					LstFiltrosPorTabela.Add(_ExpressaoRegular.Replace(Visibilidade, ApelidoDaTabela + ".${campo}"));
			}
		}

		public override void PosVisite(IExpressaoSQLSimpleSelectStm Expressao)
		{
			List<string> LstFiltrosPorTabela = _FiltrosPorSelect.Pop();

			if (LstFiltrosPorTabela.Count > 0)
			{
				// Example: c.ativo = 1 and p.x = 2 give (c.ativo = 1) AND (p.x = 2).
				String FiltrosFormatados = "(" + String.Join(") AND (", LstFiltrosPorTabela.ToArray()) + ")";

				Expressao.ExpressaoWhereClause = new ExpressaoVisibilidade(Expressao.ExpressaoWhereClause, FiltrosFormatados);
			}
		}
	}
}
