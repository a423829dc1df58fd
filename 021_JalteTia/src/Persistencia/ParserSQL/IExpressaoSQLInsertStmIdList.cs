namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// Parenthesised column list of an INSERT; empty when absent.
    /// </summary>
    public interface IExpressaoSQLInsertStmIdList : IExpressaoSQL
    {
    }
}
