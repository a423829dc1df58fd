/*
 * Adds a read-only legacy client to an order item group.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica
{
    public interface IGrupoItensPedidoCliente : IGrupoItensPedido
    {
        IClienteLegado Cliente { get; }
    }
}
