namespace JalteTia.Persistencia.ParserSQL.Parser
{
    /// <summary>Esta interface representa o responsável por realizar o parse de uma string
    ///no sistema
    ///</summary>
    public interface IParserSQL
    {
        #region Métodos
        
        /// <summary>
        /// Parses SQL text into the root node of an expression tree.
        /// </summary>
        IExpressaoSQL Parse(string SQL); 
        
        #endregion 
    }

}
