namespace JalteTia.Enumeradores.Seguranca
{
    /// <summary>
    /// Outcome of an authentication (RespostaAutenticacao.Acao); no strategy in the build answers
    /// one yet, so no outcome is named.
    /// </summary>
    public enum EnumeradorResposta { }
}
