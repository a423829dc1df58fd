namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// A table reference or a chain of joins, optionally in parentheses.
    /// </summary>
    public interface IExpressaoSQLTableJoin : IExpressaoSQL
    {
    }
}
