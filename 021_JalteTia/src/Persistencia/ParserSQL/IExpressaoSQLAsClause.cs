/*
 * Alias clause node that holds the AS keyword terminal and the alias identifier terminal.
 */
namespace JalteTia.Persistencia.ParserSQL
{
    public interface IExpressaoSQLAsClause : IExpressaoSQL
    {
        #region Associations
        
        IExpressaoSQLTerminal ExpressaoAs { get; set; }

        IExpressaoSQLTerminal ExpressaoId { get; set; }

        #endregion
    }
}
