/*
 * Parameter reference made of a prefix terminal and an identifier terminal, as in @codigo.
 */
namespace JalteTia.Persistencia.ParserSQL
{
    public interface IExpressaoSQLParametro : IExpressaoSQL
    {
        #region Associations
        
        IExpressaoSQLTerminal ExpressaoPrefixo { get; set; }
        IExpressaoSQLTerminal ExpressaoId { get; set; }

        #endregion
    }
}
