namespace MivoZa.DominioProblema.Enumeradores
{
    /// <summary>
    /// Explicit values, since stored items rely on them.
    /// </summary>
    public enum ETipoNotificacao
    {
        Lembrete = 0,
        Cobranca = 1,
        ConfirmacaoPagamento = 2,
        // The channels the titles query of the financial mapper tells apart.
        Email = 3,
        SMS = 4,
        NaoAutomatizado = 5
    }
}
