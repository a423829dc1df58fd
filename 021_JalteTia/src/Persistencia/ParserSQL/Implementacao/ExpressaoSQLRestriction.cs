/*
 * Wraps the optional restriction terminal of a select, following the rule Restriction : | *; the
 * parameterless constructor stands for the empty form.
 */
namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// Restriction : | *
    /// </summary>
    public class ExpressaoSQLRestriction : IExpressaoSQLRestriction
    {
        private IExpressaoSQL _ExpressaoTerminal;

        public ExpressaoSQLRestriction()
        {
        }

        public ExpressaoSQLRestriction(IExpressaoSQL ExpressaoTerminal)
        {
            _ExpressaoTerminal = ExpressaoTerminal;
        }

        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder sql = new SqlStringBuilder();
            sql.Append(_ExpressaoTerminal);
            return sql;
        }

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            // Null in the empty form, and then only this node is visited.
            if (_ExpressaoTerminal != null)
                _ExpressaoTerminal.Aceite(Visitante);
        }
    }
}
