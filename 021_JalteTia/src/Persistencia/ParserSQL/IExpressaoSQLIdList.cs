/*
 * Read-only comma-separated identifier list: an identifier, its alias clause, the comma terminal,
 * and a nested IdList that holds the remaining items.
 */
namespace JalteTia.Persistencia.ParserSQL
{
    public interface IExpressaoSQLIdList : IExpressaoSQL
    {
        #region Associations

        IExpressaoSQLTerminal ExpressaoId { get; }

        IExpressaoSQLAsClause ExpressaoAsClause { get; }

        IExpressaoSQLTerminal ExpressaoVirgula { get; }

        IExpressaoSQLIdList ExpressaoIdList { get; }
        #endregion

    }
}
