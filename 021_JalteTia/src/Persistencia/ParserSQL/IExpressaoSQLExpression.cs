/*
 * OR-level node made of an AND-expression, an OR terminal and a nested Expression, which chains
 * conditions as in a OR b OR c.
 */
namespace JalteTia.Persistencia.ParserSQL
{
    public interface IExpressaoSQLExpression : IExpressaoSQL
    {
        #region Associations

        IExpressaoSQLAndExp ExpressaoAndExp { get; set; }
        IExpressaoSQLTerminal ExpressaoOr { get; set; }
        IExpressaoSQLExpression ExpressaoExpression { get; set; }

        #endregion
    }
}
