namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// Comma-separated list of the columns of a SELECT.
    /// </summary>
    public interface IExpressaoSQLColumnList : IExpressaoSQL
    {
    }
}
