namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// INSERT statement, with VALUES or with a select.
    /// </summary>
    public interface IExpressaoSQLInsertStm : IExpressaoSQL
    {
    }
}
