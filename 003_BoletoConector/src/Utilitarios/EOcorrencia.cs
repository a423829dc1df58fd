namespace BoletoConector.Utilitarios
{
    /// <summary>
    /// Same values as Enumeradores.EOcorrencia; keep both in step.
    /// </summary>
    public enum EOcorrencia
    {
        EntradaConfirmada = 0,
        EntradaRejeitada = 1,
        Liquidacao = 2,
        LiquidacaoEmCartorio = 3,
        Baixa = 4,
        Outros = 5,
        // The names MivoZa's FormBaixaRetorno compares with: the settlement kinds.
        Liquidação = Liquidacao,
        LiquidaçaoEmCartorio = LiquidacaoEmCartorio,
        LiquidaçaoAposBaixaEnvioCartorio = LiquidacaoEmCartorio
    }
}
