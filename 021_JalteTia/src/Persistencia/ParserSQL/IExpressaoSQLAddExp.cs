/*
 * Additive expression node made of a MultExp term, an operator terminal and a nested AddExp of the
 * same type, which chains terms as in a + b - c.
 */
namespace JalteTia.Persistencia.ParserSQL
{
    public interface IExpressaoSQLAddExp : IExpressaoSQL
    {
        #region Associations

        IExpressaoSQLMultExp ExpressaoMultExp { get; set; }
        IExpressaoSQLTerminal ExpressaoOperacao { get; set; }
        IExpressaoSQLAddExp ExpressaoAddExp { get; set; }

        #endregion
    }
}
