/*
 * Chooses between a union list and a single select. Each constructor sets one field and leaves the
 * other null, and ToSql and Aceite forward to whichever is present, the union list first.
 */
namespace JalteTia.Persistencia.ParserSQL.Implementacao {
  public class ExpressaoSQLSelectStm : IExpressaoSQLSelectStm {
    private IExpressaoSQLUnionList _UnionList;
    private IExpressaoSQLSimpleSelectStm _SimpleSelectStm;

    public ExpressaoSQLSelectStm( IExpressaoSQLUnionList UnionList ) {
      _UnionList = UnionList;
    }
    public ExpressaoSQLSelectStm( IExpressaoSQLSimpleSelectStm SimpleSelectStm ) {
      _SimpleSelectStm = SimpleSelectStm;
    }

    #region Métodos principais

    public void Aceite( IVisitorExpressaoSQL Visitante ) {
      Visitante.Visite( this );

      if( _UnionList != null )
        _UnionList.Aceite( Visitante );
      if( _SimpleSelectStm != null )
        _SimpleSelectStm.Aceite( Visitante );
    }

    public SqlStringBuilder ToSql() {
      SqlStringBuilder ret = new SqlStringBuilder();
      // Both fields are appended without a check, and after construction one of them is always
      // null.
      ret.Append( _UnionList );
      ret.Append( _SimpleSelectStm );
      return ret;
    }

    #endregion
  }
}
