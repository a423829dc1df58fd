/*
 * Turns named parameters into OLE DB positional ? markers, recording each name in visit order so
 * ObtenhaParametros gives the order values must be bound in; a name used twice is recorded twice.
 */
using System.Collections.Generic;
using JalteTia.Persistencia.ParserSQL;
using JalteTia.Persistencia.ParserSQL.Implementacao;

namespace JalteTia.Persistencia.Entidades.AjustadoresComando.Visitantes
{
	public class VisitanteParametrosOleDb : VisitanteExpressaoSQLAbstrato
	{
		List<string> _Parametros = new List<string>();

		#region IVisitorExpressaoSQL Members

		public override void Visite(IExpressaoSQLParametro Expressao)
		{
			this._Parametros.Add(Expressao.ExpressaoId.Terminal);
			Expressao.ExpressaoId = new ExpressaoSQLTerminal(string.Empty);
			Expressao.ExpressaoPrefixo = new ExpressaoSQLTerminal("?");
		}

		public IList<string> ObtenhaParametros()
		{
			return _Parametros;
		}

		#endregion
	}
}
