namespace JalteTia.Persistencia.ParserSQL
{
    /// <summary>
    /// Column part of a SELECT: the restriction (ALL, DISTINCT or none) and the column list or *.
    /// </summary>
    public interface IExpressaoSQLColumns : IExpressaoSQL
    {
    }
}
