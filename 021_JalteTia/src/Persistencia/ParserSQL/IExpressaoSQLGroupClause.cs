namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// GROUP BY clause; empty when absent.
    /// </summary>
    public interface IExpressaoSQLGroupClause : IExpressaoSQL
    {
    }
}
