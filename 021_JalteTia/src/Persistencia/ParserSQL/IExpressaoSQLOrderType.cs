namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// ASC or DESC after an ORDER BY key; empty when absent.
    /// </summary>
    public interface IExpressaoSQLOrderType : IExpressaoSQL
    {
    }
}
