namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// Comma-separated list of the column = expression pairs of an UPDATE.
    /// </summary>
    public interface IExpressaoSQLAssignList : IExpressaoSQL
    {
    }
}
