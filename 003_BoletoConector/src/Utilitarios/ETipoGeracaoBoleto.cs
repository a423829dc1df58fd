namespace BoletoConector.Utilitarios
{
    /// <summary>
    /// How slips are generated: standard, sale or booklet.
    /// </summary>
    public enum ETipoGeracaoBoleto
    {
        Padrao = 0,
        Venda = 1,
        Carne = 2,
        // The names MivoZa's callers (ProcessosBoleto, ControladorRegistroOnline) use for the
        // same three modes: batch and direct print, sale, booklet and saved file.
        Lote = Padrao,
        ImprimeDireto = Padrao,
        Agrupado = Venda,
        Individual = Carne,
        SalvarPC = Carne
    }
}
