namespace GalraRex.DominioProblema.Financeiro
{
    /// <summary>
    /// Receivable is zero, payable is one.
    /// </summary>
    public enum ETipoTituloFinanceiro
    {
        Receber = 0,
        Pagar = 1,
        // Given to every received title the received-titles mapper reads.
        Debito = 2
    }
}
