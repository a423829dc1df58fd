namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// Comma-separated list of the ORDER BY keys.
    /// </summary>
    public interface IExpressaoSQLOrderList : IExpressaoSQL
    {
    }
}
