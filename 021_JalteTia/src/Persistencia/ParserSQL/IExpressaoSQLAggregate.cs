namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// Aggregate call such as COUNT(*) or SUM(expression).
    /// </summary>
    public interface IExpressaoSQLAggregate : IExpressaoSQL
    {
    }
}
