/*
 * Pairs a product code, as text, with a numeric stock address code.
 */
namespace ForcaDeVendas.DominioProblema.DTO
{
    public class DTOProdutoEstoque
    {
        public string Codigo { get; set; }
        public long CodigoEnderecoEstoque { get; set; }
    }
}
