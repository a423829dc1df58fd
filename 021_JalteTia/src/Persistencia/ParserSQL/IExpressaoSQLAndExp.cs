namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>Esta interface representa uma sentença SQL "AND"
    ///</summary>
    public interface IExpressaoSQLAndExp : IExpressaoSQL
    {
        #region Associations

        /// <summary>
        /// Conjunction node: a NOT expression, optionally followed by the AND terminal and a
        /// further conjunction.
        /// </summary>
        IExpressaoSQLNotExp ExpressaoNotExp { get; set; }
        IExpressaoSQLTerminal ExpressaoTerminal { get; set; }
        IExpressaoSQLAndExp ExpressaoAndExp { get; set; }

        #endregion
    }
}
