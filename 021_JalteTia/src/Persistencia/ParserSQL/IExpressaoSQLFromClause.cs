namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// FROM clause: the FROM keyword and a comma-separated list of table joins.
    /// </summary>
    public interface IExpressaoSQLFromClause : IExpressaoSQL
    {
    }
}
