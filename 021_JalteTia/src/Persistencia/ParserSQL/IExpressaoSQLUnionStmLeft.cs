namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// Left side of a UNION: a select followed by the UNION keyword.
    /// </summary>
    public interface IExpressaoSQLUnionStmLeft : IExpressaoSQL
    {
    }
}
