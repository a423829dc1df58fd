/*
 * Multiplicative node one level below AddExp: a NegateExp factor, an operator terminal and a
 * nested MultExp, which chains factors as in a * b / c.
 */
namespace JalteTia.Persistencia.ParserSQL
{
    public interface IExpressaoSQLMultExp : IExpressaoSQL
    {
        #region Associations

        IExpressaoSQLNegateExp ExpressaoNegateExp { get; set; }
        IExpressaoSQLTerminal ExpressaoOperacao { get; set; }
        IExpressaoSQLMultExp ExpressaoMultExp { get; set; }

        #endregion
    }
}
