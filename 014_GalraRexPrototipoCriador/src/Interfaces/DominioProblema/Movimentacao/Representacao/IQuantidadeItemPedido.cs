using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao
{
    /// <summary>
    /// Interface que relaciona os itens do pedido com as quantidades de cada tamanho
    /// </summary>
    public interface IQuantidadeItemPedido
    {
        /// <summary>
        /// Quantity of pairs ordered for one size of an item.
        /// </summary>
        ITamanho Tamanho { get; set; }
        decimal Quantidade { get; set; }
        IItemPedido Item { get; set; }
    }
}
