/*
 * Read-only table reference that wraps an identifier together with its alias clause.
 */
namespace JalteTia.Persistencia.ParserSQL
{
    public interface IExpressaoSQLTableRef : IExpressaoSQL
    {    
        IExpressaoSQLIdAsClause ExpressaoIdAsClause { get; }
    }
}
