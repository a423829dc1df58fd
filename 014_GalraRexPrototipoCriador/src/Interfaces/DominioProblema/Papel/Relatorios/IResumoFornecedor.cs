/*
 * Holds one supplier's line in a collection summary: name, phone, email, order count, boxes, pairs
 * and purchase total, all settable.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.Relatorios
{
    public interface IResumoFornecedor
    {
        string Fornecedor { get; set; }
        string Fone { get; set; }
        long QuantidadePedidos { get; set; }
        decimal QuantidadeCaixas { get; set; }
        decimal QuantidadePares { get; set; }
        decimal TotalCompra { get; set; }
        string Email { get; set; }
    }
}
