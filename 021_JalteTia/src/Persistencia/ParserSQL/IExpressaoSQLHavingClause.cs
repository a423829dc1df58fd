namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// HAVING clause; empty when absent.
    /// </summary>
    public interface IExpressaoSQLHavingClause : IExpressaoSQL
    {
    }
}
