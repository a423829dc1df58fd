/*
 * Holds the quantity of one size for an item in a transfer, kept next to the transferred quantity.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao
{
    public interface IQuantidadeItemPedidoTransferencia
    {
        ITamanho Tamanho { get; set; }
        decimal Quantidade { get; set; }
        decimal QuantidadeTransferida { get; set; }
    }
}
