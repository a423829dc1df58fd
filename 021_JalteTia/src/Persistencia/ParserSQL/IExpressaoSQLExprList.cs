namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// Comma-separated list of expressions.
    /// </summary>
    public interface IExpressaoSQLExprList : IExpressaoSQL
    {
    }
}
