/*
 * Adds numeric keys for the supplier, manufacturer, grid and box next to the object links
 * inherited from the grid product.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    public interface IProdutoGradeVirtualProxy : IProdutoGrade
    {
        long CodigoFornecedor { get; set; }
        long CodigoFabricante { get; set; }
        long CodigoGrade { get; set; }
        long CodigoCaixa { get; set; }
    }
}
