namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// Select part of an INSERT ... SELECT, with an optional column list.
    /// </summary>
    public interface IExpressaoSQLInsertStmBody : IExpressaoSQL
    {
    }
}
