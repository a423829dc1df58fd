/*
 * Top node of a statement, with one slot for each statement kind: select, insert, delete and
 * update.
 */
namespace JalteTia.Persistencia.ParserSQL
{
    public interface IExpressaoSQLQuery : IExpressaoSQL
    {
        #region Associations

        IExpressaoSQLSelectStm ExpressaoSelectStm { get; set; }
        IExpressaoSQLInsertStm ExpressaoInsertStm { get; set; }
        IExpressaoSQLDeleteStm ExpressaoDeleteStm { get; set; }
        IExpressaoSQLUpdateStm ExpressaoUpdateStm { get; set; }

        #endregion
    }
}
