using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro
{
    /// <summary>
    /// Cria o relacionamento entre cada item do pedido e seu respectivo faturamento
    /// </summary>
    public interface IItemFaturamentoPedido
    {
        /// <summary>
        /// Key of this link between one order item and one billing group.
        /// </summary>
        long Codigo { get; set; }

        /// <summary>
        /// Item relacionado com determinado faturamento
        /// </summary>
        IItemPedido ItemPedido { get; set; }

        /// <summary>
        /// Billing group that this item's amount is charged into.
        /// </summary>
        IGrupoItensFaturamento Grupo { get; set; }

        /// <summary>
        /// Part of the item's amount billed through this group.
        /// </summary>
        decimal Valor { get; set; }
    }
}
