namespace MivoZa.DominioProblema.Enumeradores
{
    /// <summary>
    /// Explicit values, since stored codes rely on them.
    /// </summary>
    public enum EConceitoCodigoProtesto
    {
        NaoDefinido = 0,
        NaoProtestar = 1,
        ProtestarDiasUteis = 2,
        ProtestarDiasCorridos = 3,
        NegativarSemProtestar = 4,
        // The same concepts under the names the slip process uses.
        ProtestoDiasUteis = ProtestarDiasUteis,
        ProtestoDiasCorridos = ProtestarDiasCorridos,
        Negativar = NegativarSemProtestar,
    }
}
