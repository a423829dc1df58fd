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
        NaoEncontrado = 3,
        // The same states under the names the mappers and processes use.
        Aberto = Pendente,
        Recebido = Baixado,
        Pago = Baixado,
        Quitado = Baixado,
        NaoLocalizado = NaoEncontrado,
        // Given to every received title the received-titles mapper reads.
        Ativo = 4

    }
}
