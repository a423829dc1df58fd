/*
 * Function call node holding the function-name terminal, the left and right parenthesis terminals,
 * and an inner Expression as its argument, as in SUM(valor).
 */
namespace JalteTia.Persistencia.ParserSQL
{
    public interface IExpressaoSQLFuncao : IExpressaoSQL
    {
        #region Associations

        IExpressaoSQLTerminal ExpressaoFuncao { get; set; }
        IExpressaoSQLTerminal ExpressaoParenteseEsquerda { get; set; }
        IExpressaoSQLExpression ExpressaoExpression { get; set; }
        IExpressaoSQLTerminal ExpressaoParenteseDireita { get; set; }

        #endregion
    }
}
