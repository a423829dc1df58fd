namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// One column of a SELECT: identifier, aggregate, function or subselect, with an optional alias.
    /// </summary>
    public interface IExpressaoSQLColumnOrigem : IExpressaoSQL
    {
    }
}
