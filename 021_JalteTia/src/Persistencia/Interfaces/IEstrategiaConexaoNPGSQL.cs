namespace JalteTia.Persistencia.Interfaces
{
    /// <summary>
    /// Connection strategy for PostgreSQL (Npgsql), as CriadorEstrategiaConexao asks for it.
    /// </summary>
    public interface IEstrategiaConexaoNPGSQL : IEstrategiaConexao
    {
    }
}
