namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// ORDER BY clause; empty when absent.
    /// </summary>
    public interface IExpressaoSQLOrderClause : IExpressaoSQL
    {
    }
}
