namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>Esta interface representa uma sentença SQL "WHERE"
    ///</summary>
    public interface IExpressaoSQLWhereClause : IExpressaoSQL
    {
        #region Associations

        /// <summary>
        /// WHERE keyword terminal, followed by the filtering condition in ExpressaoExpression.
        /// </summary>
        IExpressaoSQLTerminal ExpressaoWhere { get; set; }
        IExpressaoSQLExpression ExpressaoExpression { get; set; }

        #endregion
    }
}
