/*
 * Operand node whose ExpressaoValor is typed as plain IExpressaoSQL, so it can hold any node.
 */
namespace JalteTia.Persistencia.ParserSQL
{
    public interface IExpressaoSQLValue : IExpressaoSQL
    {
        #region Properties

        IExpressaoSQL ExpressaoValor { get; set; }

        #endregion
    }
}
