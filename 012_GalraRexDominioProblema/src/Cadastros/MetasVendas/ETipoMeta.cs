
namespace GalraRex.DominioProblema.Cadastros.MetasVendas
{
    /// <summary>
    /// Kind of sales target: by value, by product or by supplier.
    /// </summary>
    public enum ETipoMeta
    {
        Valor = 0,
        Produto = 1,
        Fornecedor = 2,
        // A target by value is set per salesperson, which is how the mapper names it.
        Vendedor = Valor
    }
}
