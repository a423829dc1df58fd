namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// UNION list: a left side followed by a select or by the rest of the list.
    /// </summary>
    public interface IExpressaoSQLUnionList : IExpressaoSQL
    {
    }
}
