/*
 * Visitor over the SQL expression tree, with one Visite overload per node interface and PosVisite
 * overloads for just three of them. C# picks an overload at compile time from the static type of
 * the argument, so a node's Aceite must pass itself typed as its own interface to reach the right
 * method. Adding a node type means adding an overload here and implementing it in every visitor.
 */
namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>Esta interface representa um visitor de uma expressão SQL
    ///</summary>
    public interface IVisitorExpressaoSQL
    {
        #region Metodos
                                  
        /// <summary>
        /// Each overload takes exactly one node interface. Because these interfaces all extend
        /// IExpressaoSQL, passing an argument typed only as IExpressaoSQL matches none of them and
        /// does not compile.
        /// </summary>
        void Visite(IExpressaoSQLAddExp Expressao);
        
        void Visite(IExpressaoSQLAggregate Expressao);

        void Visite(IExpressaoSQLAndExp Expressao);
        
        void Visite(IExpressaoSQLAsClause Expressao);
        
        void Visite(IExpressaoSQLColumnList Expressao);
        
        void Visite(IExpressaoSQLColumnOrigem Expressao);
        
        void Visite(IExpressaoSQLColumns Expressao);
        
        void Visite(IExpressaoSQLExpression Expressao);
        
        void Visite(IExpressaoSQLExprList Expressao);
        
        void Visite(IExpressaoSQLFromClause Expressao);
        
        void Visite(IExpressaoSQLFuncao Expressao);
        
        void Visite(IExpressaoSQLGroupClause Expressao);
        
        void Visite(IExpressaoSQLHavingClause Expressao);
        
        void Visite(IExpressaoSQLIdList Expressao);
        
        void Visite(IExpressaoSQLJoin Expressao);
        
        void Visite(IExpressaoSQLMultExp Expressao);
        
        void Visite(IExpressaoSQLNegateExp Expressao);
        
        void Visite(IExpressaoSQLNotExp Expressao);
        
        void Visite(IExpressaoSQLOrderClause Expressao);
        
        void Visite(IExpressaoSQLOrderList Expressao);
        
        void Visite(IExpressaoSQLOrderType Expressao);
        
        void Visite(IExpressaoSQLParametro Expressao);
        
        void Visite(IExpressaoSQLPredExp Expressao);

        void Visite(IExpressaoSQLQuery Expressao);
        
        void Visite(IExpressaoSQLRestriction Expressao);
        
        void Visite(IExpressaoSQLSimpleSelectStm Expressao);
        
        /// <summary>
        /// Terminal nodes carry token text in Terminal and declare no child nodes, so this overload
        /// handles the leaves of the tree.
        /// </summary>
        void Visite(IExpressaoSQLTerminal Expressao);
        
        void Visite(IExpressaoSQLTuple Expressao); 
        
        void Visite(IExpressaoSQLValue Expressao);
        
        void Visite(IExpressaoSQLWhereClause Expressao);
        /// <summary>
        /// Overloads for insert, delete, assignment-list and update nodes, the statement kinds that
        /// IExpressaoSQLQuery holds beside select.
        /// </summary>
        void Visite(IExpressaoSQLInsertStmIdList Expressao);

        void Visite(IExpressaoSQLInsertStm Expressao);

        void Visite(IExpressaoSQLDeleteStm Expressao);

        void Visite(IExpressaoSQLAssignList Expressao);

        void Visite(IExpressaoSQLUpdateStm Expressao);

        void Visite(IExpressaoSQLTableRef Expressao);

        void Visite(IExpressaoSQLTableJoin Expressao);

        void Visite(IExpressaoSQLIdAsClause Expressao);

        void Visite(IExpressaoSQLInsertStmBody Expressao);

        /// <summary>
        /// PosVisite is declared only for SimpleSelectStm, FromClause and WhereClause, which gives
        /// a visitor a second call for a SELECT, its FROM and its WHERE. No other node type has
        /// one.
        /// </summary>
        void PosVisite(IExpressaoSQLSimpleSelectStm Expressao);

        void PosVisite(IExpressaoSQLFromClause Expressao);

        void PosVisite(IExpressaoSQLWhereClause Expressao);


        void Visite(IExpressaoSQLSelectStm Expressao);

        void Visite(IExpressaoSQLUnionList Expressao);

        void Visite(IExpressaoSQLUnionStmLeft Expressao);

        void Visite(IExpressaoSQLSelectStmPar Expressao);
                                                          
        #endregion Metodos
    }

}
