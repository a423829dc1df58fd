namespace JalteTia.Persistencia.Interfaces
{
    /// <summary>
    /// Connection strategy for SQL Server, as CriadorEstrategiaConexao asks for it.
    /// </summary>
    public interface IEstrategiaConexaoSQLSRV : IEstrategiaConexao
    {
    }
}
