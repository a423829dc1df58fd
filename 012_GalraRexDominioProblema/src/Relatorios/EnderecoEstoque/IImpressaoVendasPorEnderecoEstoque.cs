/*
 * Declares filters for a sales-by-stock-location printout: a string date range plus client,
 * product and stock-location codes.
 */
namespace GalraRex.DominioProblema.Relatorios.EnderecoEstoque
{
    public interface IImpressaoVendasPorEnderecoEstoque
    {
        string DataInicial { get; set; }
        string DataFinal { get; set; }
        string CodigoCliente { get; set; }
        string CodigoProduto { get; set; }
        string CodigoEnderecoEstoque { get; set; }
    }
}
