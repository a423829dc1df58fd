namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// SELECT statement written in parentheses.
    /// </summary>
    public interface IExpressaoSQLSelectStmPar : IExpressaoSQL
    {
    }
}
