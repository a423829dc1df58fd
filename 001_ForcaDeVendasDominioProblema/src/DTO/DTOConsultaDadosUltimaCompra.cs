/*
 * Carries a product code as text and a numeric client code, used as lookup keys.
 */
namespace ForcaDeVendas.DominioProblema.DTO
{
    public class DTOConsultaDadosUltimaCompra
    {
        public string CodigoProduto { get; set; }
        public long CodigoCliente { get; set; }
    }
}
