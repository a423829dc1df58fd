namespace GalraRex.DominioProblema.Financeiro
{
    /// <summary>
    /// NaoEncontrado marks a title that could not be located.
    /// </summary>
    public enum EStatusTituloFinanceiro
    {
        Pendente = 0,
        Baixado = 1,
        Descontado = 2,
        NaoEncontrado = 3

    }
}
