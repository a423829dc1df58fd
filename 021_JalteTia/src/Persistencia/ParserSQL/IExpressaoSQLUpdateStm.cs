namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// UPDATE statement: table, SET assignments and WHERE clause.
    /// </summary>
    public interface IExpressaoSQLUpdateStm : IExpressaoSQL
    {
    }
}
