namespace MivoZa.DominioProblema.Enumeradores
{
    /// <summary>
    /// Picks which title date the day offset counts from.
    /// </summary>
    public enum ETipoDataNotificacao
    {
        Emissao = 0,
        Vencimento = 1,
        Pagamento = 2,
        // The same dates under the names the mappers use.
        DataEmissao = Emissao,
        Documento = Emissao,
        DataVencimento = Vencimento,
        DataPagamento = Pagamento
    }
}
