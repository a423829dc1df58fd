/*
 * A leaf of the SQL tree that holds one token's text. ToString and ToSql both return that text.
 */
using System;
using System.Linq;

namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    public class ExpressaoSQLTerminal : IExpressaoSQLTerminal
    {
        private String _Terminal;

        public ExpressaoSQLTerminal(String Terminal)
        {
            _Terminal = Terminal;
        }

        public override string ToString()
        {
            return _Terminal;
        }

        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder builder = new SqlStringBuilder();
            builder.Append(_Terminal);
            return builder;
        }

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            // Has no children, so the visit ends here.
            Visitante.Visite(this);
        }

        public String Terminal { get { return _Terminal; } }
    }
}
