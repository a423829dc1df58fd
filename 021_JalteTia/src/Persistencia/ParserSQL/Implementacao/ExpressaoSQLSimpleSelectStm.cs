/*
 * Represents one SELECT query with seven parts: the SELECT terminal, the column list, and the
 * FROM, WHERE, GROUP, HAVING and ORDER clause nodes. ToSql appends them in that fixed order to
 * rebuild the statement text. Aceite walks the same order but skips the SELECT terminal. Unlike
 * its neighbouring node types, it ends with PosVisite, so a visitor gets a matched start and end
 * call around each select's subtree, including selects nested in EXISTS predicates or
 * parenthesised selects.
 */
namespace JalteTia.Persistencia.ParserSQL.Implementacao {
  public class ExpressaoSQLSimpleSelectStm : IExpressaoSQLSimpleSelectStm {
    private IExpressaoSQLTerminal _ExpressaoSelect;
    private IExpressaoSQLColumns _ExpressaoColumns;
    private IExpressaoSQLFromClause _ExpressaoFromClause;
    private IExpressaoSQLWhereClause _ExpressaoWhereClause;
    private IExpressaoSQLGroupClause _ExpressaoGroupClause;
    private IExpressaoSQLHavingClause _ExpressaoHavingClause;
    private IExpressaoSQLOrderClause _ExpressaoOrderClause;

    #region Construtores
    /// <summary>
    /// All seven arguments are stored as given. Absent optional clauses must be passed as empty
    /// clause nodes, not null, because Aceite calls each clause without a check.
    /// </summary>
    public ExpressaoSQLSimpleSelectStm( IExpressaoSQLTerminal ExpressaoSelect, IExpressaoSQLColumns ExpressaoColumns, IExpressaoSQLFromClause ExpressaoFromClause, IExpressaoSQLWhereClause ExpressaoWhereClause, IExpressaoSQLGroupClause ExpressaoGroupClause, IExpressaoSQLHavingClause ExpressaoHavingClause, IExpressaoSQLOrderClause ExpressaoOrderClause ) {
      _ExpressaoSelect = ExpressaoSelect;
      _ExpressaoColumns = ExpressaoColumns;
      _ExpressaoFromClause = ExpressaoFromClause;
      _ExpressaoWhereClause = ExpressaoWhereClause;
      _ExpressaoGroupClause = ExpressaoGroupClause;
      _ExpressaoHavingClause = ExpressaoHavingClause;
      _ExpressaoOrderClause = ExpressaoOrderClause;
    }
    #endregion

    #region Métodos principais

    public SqlStringBuilder ToSql() {
      SqlStringBuilder ret = new SqlStringBuilder();
      ret.Append( _ExpressaoSelect );
      ret.Append( _ExpressaoColumns );
      ret.Append( _ExpressaoFromClause );
      ret.Append( _ExpressaoWhereClause );
      ret.Append( _ExpressaoGroupClause );
      ret.Append( _ExpressaoHavingClause );
      ret.Append( _ExpressaoOrderClause );
      return ret;
    }

    /// <summary>
    /// Aceita um visitante
    /// </summary>
    public void Aceite( IVisitorExpressaoSQL Visitante ) {
      //Informa o visitante sobre essa expressão
      Visitante.Visite( this );

      //Pede o visitante para visitar a expressão 
      _ExpressaoColumns.Aceite( Visitante );
      // The clauses are visited unconditionally, so a null clause throws a NullReferenceException.
      // A query without ORDER BY needs an ExpressaoSQLOrderClause built with no arguments, for
      // example.
      _ExpressaoFromClause.Aceite( Visitante );
      _ExpressaoWhereClause.Aceite( Visitante );
      _ExpressaoGroupClause.Aceite( Visitante );
      _ExpressaoHavingClause.Aceite( Visitante );
      // PosVisite runs only after every clause has been visited, so nested selects reached through
      // the clauses get their own Visite and PosVisite pair inside this one's.
      _ExpressaoOrderClause.Aceite( Visitante );
      //Informas ao visitante que terminou de visitar essa expressão 
      Visitante.PosVisite( this );
    }
    #endregion

    #region Propriedades acessíveis

    public IExpressaoSQLTerminal ExpressaoSelect {
      get { return _ExpressaoSelect; }
      set { _ExpressaoSelect = value; }
    }

    public IExpressaoSQLColumns ExpressaoColumns {
      get { return _ExpressaoColumns; }
      set { _ExpressaoColumns = value; }
    }

    public IExpressaoSQLFromClause ExpressaoFromClause {
      get { return _ExpressaoFromClause; }
      set { _ExpressaoFromClause = value; }
    }

    public IExpressaoSQLWhereClause ExpressaoWhereClause {
      get { return _ExpressaoWhereClause; }
      set { _ExpressaoWhereClause = value; }
    }

    public IExpressaoSQLGroupClause ExpressaoGroupClause {
      get { return _ExpressaoGroupClause; }
      set { _ExpressaoGroupClause = value; }
    }

    public IExpressaoSQLHavingClause ExpressaoHavingClause {
      get { return _ExpressaoHavingClause; }
      set { _ExpressaoHavingClause = value; }
    }

    public IExpressaoSQLOrderClause ExpressaoOrderClause {
      get { return _ExpressaoOrderClause; }
      set { _ExpressaoOrderClause = value; }
    }
    #endregion
  }
}
