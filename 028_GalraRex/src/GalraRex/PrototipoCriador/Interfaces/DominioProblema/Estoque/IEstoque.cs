/*
 * Stock figures made of a plain quantity and a traceability quantity, both decimal.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque
{
    public interface IEstoque
    {
        decimal Quantidade { get; set; }
        decimal QuantidadeRastreabilidade { get; set; }
    }
}
