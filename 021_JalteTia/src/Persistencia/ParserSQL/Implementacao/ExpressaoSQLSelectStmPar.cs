/*
 * Wraps a select statement between left and right parenthesis terminals, emitting and visiting
 * them in source order: left parenthesis, select, right parenthesis.
 */
namespace JalteTia.Persistencia.ParserSQL.Implementacao {
  public class ExpressaoSQLSelectStmPar : IExpressaoSQLSelectStmPar {
    private IExpressaoSQLTerminal _ParentesesEsquerdo;
    private IExpressaoSQLSelectStm _SelectStm;
    private IExpressaoSQLTerminal _ParentesesDireito;

    public ExpressaoSQLSelectStmPar( IExpressaoSQLTerminal ParentesesEsquerdo, IExpressaoSQLSelectStm SelectStm, IExpressaoSQLTerminal ParentesesDireito ) {
      _ParentesesEsquerdo = ParentesesEsquerdo;
      _SelectStm = SelectStm;
      _ParentesesDireito = ParentesesDireito;
    }

    #region Métodos principais

    /// <summary>
    /// Every child is null-checked here, so a node missing a parenthesis or the select can still be
    /// visited. ToSql, by contrast, appends all three as given.
    /// </summary>
    public void Aceite( IVisitorExpressaoSQL Visitante ) {
      Visitante.Visite( this );

      if( _ParentesesEsquerdo != null )
        _ParentesesEsquerdo.Aceite( Visitante );
      if( _SelectStm != null )
        _SelectStm.Aceite( Visitante );
      if( _ParentesesDireito != null )
        _ParentesesDireito.Aceite( Visitante );
    }
    public SqlStringBuilder ToSql() {
      SqlStringBuilder ret = new SqlStringBuilder();
      ret.Append( _ParentesesEsquerdo );
      ret.Append( _SelectStm );
      ret.Append( _ParentesesDireito );
      return ret;
    }
    #endregion
  }
}
