namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>Esta interface representa uma sentença SQL "NOT"
    ///</summary>
    public interface IExpressaoSQLNotExp : IExpressaoSQL
    {
        #region Associations

        /// <summary>
        /// Holds the NOT terminal, when present, and the predicate it applies to.
        /// </summary>
        IExpressaoSQLTerminal ExpressaoTerminal { get; set; }
        IExpressaoSQLPredExp ExpressaoPredExp { get; set; }

        #endregion
    }
}
