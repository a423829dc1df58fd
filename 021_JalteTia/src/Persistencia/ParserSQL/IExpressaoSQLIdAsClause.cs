/*
 * An identifier paired with its alias clause; both are read-only, unlike settable nodes such as
 * IExpressaoSQLAsClause.
 */
namespace JalteTia.Persistencia.ParserSQL
{
    public interface IExpressaoSQLIdAsClause : IExpressaoSQL
    {
        IExpressaoSQLTerminal ExpressaoId { get; }
        IExpressaoSQLAsClause ExpressaoAsClause { get; }
    }
}
