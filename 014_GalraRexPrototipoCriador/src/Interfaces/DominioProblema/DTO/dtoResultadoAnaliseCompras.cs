/*
 * Pairs a product code with a quantity, both kept as text.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO
{
    public class dtoResultadoAnaliseCompras : IResultadoAnaliseCompras
    {
        public string CodigoProduto { get; set; }
        public string Quantidade { get; set; }
    }
}
