/*
 * Adds a read-only supplier to an order item group.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    public interface IGrupoItensPedidoFornecedor : IGrupoItensPedido
    {
        IFornecedor Fornecedor { get; }
    }
}
