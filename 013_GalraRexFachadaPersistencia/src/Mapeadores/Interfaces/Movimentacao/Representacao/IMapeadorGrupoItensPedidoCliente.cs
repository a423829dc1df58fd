namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao
{
    /// <summary>
    /// The groups of a sales order, one per customer (the purchase side is
    /// IMapeadorGrupoItensPedidoFornecedor).
    /// </summary>
    public interface IMapeadorGrupoItensPedidoCliente : IMapeadorGrupoItensPedido
    {
    }
}
