/*
 * Holds the optional sort direction of an ORDER BY item; the parameterless constructor stands for
 * an item written without ASC or DESC.
 */
namespace JalteTia.Persistencia.ParserSQL.Implementacao
{
    /// <summary>
    /// OrderType : | ASC | DESC
    /// </summary>
    public class ExpressaoSQLOrderType : IExpressaoSQLOrderType
    {
        private IExpressaoSQL _ExpressaoOrdem;

        public ExpressaoSQLOrderType()
        {
        }

        public ExpressaoSQLOrderType(IExpressaoSQL ExpressaoOrdem)
        {
            _ExpressaoOrdem = ExpressaoOrdem;
        }

        public SqlStringBuilder ToSql()
        {
            SqlStringBuilder sql = new SqlStringBuilder();
            sql.Append(_ExpressaoOrdem);
            return sql;
        }

        public void Aceite(IVisitorExpressaoSQL Visitante)
        {
            Visitante.Visite(this);
            // Null when no direction was written, so only this node itself is visited.
            if (_ExpressaoOrdem != null)
                _ExpressaoOrdem.Aceite(Visitante);
        }
    }
}
