namespace MivoZa.DominioProblema.Enumeradores
{
    /// <summary>
    /// Explicit values, since stored settings rely on them.
    /// </summary>
    public enum ECondicaoNotificacao
    {
        Antes = 0,
        Apos = 1,
        Igual = 2,
        // The same conditions under the names the mappers use.
        Depois = Apos,
        No = Igual,
        NoDia = Igual
    }
}
