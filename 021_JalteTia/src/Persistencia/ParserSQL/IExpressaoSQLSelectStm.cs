namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// SELECT statement: a simple select or a UNION list.
    /// </summary>
    public interface IExpressaoSQLSelectStm : IExpressaoSQL
    {
    }
}
