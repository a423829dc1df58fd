namespace JalteTia.Enumeradores.Seguranca
{
    /// <summary>
    /// Outcome of an authorization (RespostaAutorizacao); no strategy in the build answers one yet,
    /// so no outcome is named.
    /// </summary>
    public enum EnumeradorRespostaAutorizacao { }
}
