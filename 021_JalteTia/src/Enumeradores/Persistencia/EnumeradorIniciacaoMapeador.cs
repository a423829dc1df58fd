namespace JalteTia.Enumeradores.Persistencia
{
    /// <summary>
    /// Whether a mapper starts connected; mappers start Desconectado.
    /// </summary>
    public enum EnumeradorIniciacaoMapeador { Desconectado, Conectado }
}
