namespace JalteTia.Enumeradores.Persistencia
{
    /// <summary>
    /// Kind of connection a strategy opens, handed to its command adjuster.
    /// </summary>
    public enum EnumeradorConexao { PostgreSQL }
}
