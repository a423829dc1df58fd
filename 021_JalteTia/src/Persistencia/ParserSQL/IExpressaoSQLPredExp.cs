/*
 * Predicate node whose properties fall into groups, one per predicate form. Terminals hold keyword
 * tokens, and the AddExp nodes hold the operands.
 */
namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>Esta interface representa uma sentença SQL "PRED"
    ///</summary>
    public interface IExpressaoSQLPredExp : IExpressaoSQL
    {
        #region Associations

        /// <summary>
        /// Comparison: left operand, operator terminal and right operand, as in a &gt;= b.
        /// </summary>
        IExpressaoSQLAddExp ExpressaoAddExpEsquerda { get; set; }
        IExpressaoSQLTerminal ExpressaoAddExpOperador { get; set; }
        IExpressaoSQLAddExp ExpressaoAddExpDireita { get; set; }
        
        /// <summary>
        /// IN against a tuple, as in x IN (1, 2).
        /// </summary>
        IExpressaoSQLTerminal ExpressaoIn { get; set; }
        IExpressaoSQLTuple ExpressaoTuple { get; set; }
        
        /// <summary>
        /// LIKE against a string literal.
        /// </summary>
        IExpressaoSQLTerminal ExpressaoLike { get; set; }
        IExpressaoSQLTerminal ExpressaoStringLiteral { get; set; }
        
        /// <summary>
        /// IS [NOT] NULL test on a Value.
        /// </summary>
        IExpressaoSQLValue ExpressaoValue { get; set; }
        IExpressaoSQLTerminal ExpressaoNot { get; set; }
        IExpressaoSQLTerminal ExpressaoIs { get; set; }
        IExpressaoSQLTerminal ExpressaoNull { get; set; }
        
        /// <summary>
        /// BETWEEN with two bounds joined by AND, as in x BETWEEN 1 AND 9.
        /// </summary>
        IExpressaoSQLTerminal ExpressaoBetween { get; set; }
        IExpressaoSQLAddExp ExpressaoAddExp1 { get; set; }
        IExpressaoSQLTerminal ExpressaoAnd { get; set; }
        IExpressaoSQLAddExp ExpressaoAddExp2 { get; set; }

        #endregion
    }
}
