/*
 * Holds one reference line of a collection order: unit value, box and pair quantities, and a
 * total.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao
{
    public interface IItemOrdemColeta
    {
        string Referencia { get; set; }
        decimal ValorUnitario { get; set; }
        decimal QuantidadeCaixas { get; set; }
        decimal QuantidadePares { get; set; }
        decimal Total { get; set; }
    }
}
