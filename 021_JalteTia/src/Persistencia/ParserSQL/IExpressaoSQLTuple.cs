namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// Parenthesised list of expressions, or a parenthesised select.
    /// </summary>
    public interface IExpressaoSQLTuple : IExpressaoSQL
    {
    }
}
