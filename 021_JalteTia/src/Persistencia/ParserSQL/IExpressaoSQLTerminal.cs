namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>Esta interface representa um sentença SQL "TERMINAL"
    ///</summary>
    public interface IExpressaoSQLTerminal : IExpressaoSQL
    {
        /// <summary>
        /// Token text exactly as it was read from the SQL source.
        /// </summary>
        string Terminal { get; } 
    }
}
