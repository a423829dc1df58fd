/*
 * Join node holding a direction terminal, the JOIN keyword, the joined table, the ON keyword and
 * the join condition Expression, as in LEFT JOIN b ON a.id = b.id.
 */
namespace JalteTia.Persistencia.ParserSQL
{
     public interface IExpressaoSQLJoin : IExpressaoSQL
    {
        #region Associations
        
        IExpressaoSQLTerminal ExpressaoDirecaoJoin { get; set; }
        IExpressaoSQLTerminal ExpressaoJoin { get; set; }
        IExpressaoSQLTableJoin ExpressaoTableJoin { get; set; }
        IExpressaoSQLTerminal ExpressaoOn { get; set; }
        IExpressaoSQLExpression ExpressaoExpression { get; set; }

        #endregion
    }
 
}
