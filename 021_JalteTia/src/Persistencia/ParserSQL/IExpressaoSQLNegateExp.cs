/*
 * A negation terminal paired with a Value node, which covers forms such as -x.
 */
namespace JalteTia.Persistencia.ParserSQL
{
    public interface IExpressaoSQLNegateExp : IExpressaoSQL
    {
        #region Associations
        
        IExpressaoSQLTerminal ExpressaoNegacao { get; set; }
        IExpressaoSQLValue ExpressaoValue { get; set; }

        #endregion
    }
}
