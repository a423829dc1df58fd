/*
 * Sets every parameter's prefix to a colon and keeps its name, so parameters render as :name.
 */
using JalteTia.Persistencia.ParserSQL;
using JalteTia.Persistencia.ParserSQL.Implementacao;

namespace JalteTia.Persistencia.Entidades.AjustadoresComando.Visitantes
{
	public class VisitanteParametrosPostgresql : VisitanteExpressaoSQLAbstrato
	{
		#region IVisitorExpressaoSQL Members

		public override void Visite(IExpressaoSQLParametro Expressao)
		{
			Expressao.ExpressaoPrefixo = new ExpressaoSQLTerminal(":");
		}

		#endregion
	}
}
