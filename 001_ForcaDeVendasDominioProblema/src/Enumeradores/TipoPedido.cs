namespace ForcaDeVendas.DominioProblema.Enumeradores
{
    /// <summary>
    /// Where a movement of the history comes from: a quote (its items from the order items) or an
    /// invoice (its items from the invoice items).
    /// </summary>
    public enum TipoPedido
    {
        Orcamento = 1,
        Faturado = 2
    }
}
