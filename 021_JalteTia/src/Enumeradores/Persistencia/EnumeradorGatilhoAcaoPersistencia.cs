namespace JalteTia.Enumeradores.Persistencia
{
    /// <summary>
    /// Moments at which GerenteAcaoPersistencia runs its agents; ExecuteComando fires when a command
    /// runs.
    /// </summary>
    public enum EnumeradorGatilhoAcaoPersistencia { ExecuteComando }
}
