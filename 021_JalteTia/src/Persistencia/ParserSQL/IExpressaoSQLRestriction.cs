namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// ALL or DISTINCT before the columns of a SELECT; empty when absent.
    /// </summary>
    public interface IExpressaoSQLRestriction : IExpressaoSQL
    {
    }
}
