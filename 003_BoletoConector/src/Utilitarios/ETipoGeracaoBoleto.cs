namespace BoletoConector.Utilitarios
{
    /// <summary>
    /// How slips are generated: standard, sale or booklet.
    /// </summary>
    public enum ETipoGeracaoBoleto
    {
        Padrao = 0,
        Venda = 1,
        Carne = 2
    }
}
