/*
 * A single SELECT with the SELECT keyword, the column list, and the FROM, WHERE, GROUP BY, HAVING
 * and ORDER BY clauses, each as its own node. The visitor also declares a PosVisite overload for
 * this type.
 */
namespace JalteTia.Persistencia.ParserSQL
{
    public interface IExpressaoSQLSimpleSelectStm : IExpressaoSQL
    {
        #region Associations

        IExpressaoSQLTerminal ExpressaoSelect { get; set; }
        IExpressaoSQLColumns ExpressaoColumns { get; set; }
        IExpressaoSQLFromClause ExpressaoFromClause { get; set; }
        IExpressaoSQLWhereClause ExpressaoWhereClause { get; set; }
        IExpressaoSQLGroupClause ExpressaoGroupClause { get; set; }
        IExpressaoSQLHavingClause ExpressaoHavingClause { get; set; }
        IExpressaoSQLOrderClause ExpressaoOrderClause { get; set; }

        #endregion
    }
}
