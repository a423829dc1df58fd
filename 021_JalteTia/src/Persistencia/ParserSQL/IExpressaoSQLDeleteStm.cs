namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// DELETE statement: table and WHERE clause.
    /// </summary>
    public interface IExpressaoSQLDeleteStm : IExpressaoSQL
    {
    }
}
