using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using System.Collections;


namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao
{
    /// <summary>
    /// Persistence contract for order items, their billing state and item transfers between orders.
    /// </summary>
    public interface IMapeadorItemPedido
    {
        /// <summary>
        /// Also removes the items passed in itensExcluidos. Without that list, items the caller
        /// removed in memory stay in the database.
        /// </summary>
        bool SalvarItens(IPedido pedido, IList<IItemPedido> itensExcluidos);

        bool SalvarItens(IPedido pedido);

        /// <summary>
        /// Removes every item of the order. Quantities are kept separately by
        /// IMapeadorQuantidadeItemPedido.ExcluirQuantidades.
        /// </summary>
        void ExcluirItens(long idPedido);

        /// <summary>
        /// Retorna todos itens de um pedido.
        /// </summary>
        /// <param name="idPedido">Codigo do pedido que será buscado os itens.</param>
        /// <returns>Todos ítens de um pedido.</returns>
        IList<IItemPedido> ObterItens(long idPedido, IDictionary<EFiltrosPesquisa, ValoresPesquisa> filtrosValores);

        /// <summary>
        /// Retorna todos itens de um pedido.
        /// </summary>
        /// <param name="idPedido">Codigo do pedido que será buscado os itens.</param>
        /// <returns>Todos ítens de um pedido.</returns>
        IList<IItemPedido> ObterItens(long idPedido);

        /// <summary>
        /// Retorna itens do pedido que inclua uma grade específica.
        /// </summary>
        IList<IItemPedido> ObterItensPorGrade(IList<IPedido> pedidos, IGrade grade);

        /// <summary>
        /// Retorna os itens faturáveis de um determinado grupo
        /// </summary>
        /// <param name="grupoItens">O grupo em que os itens estão associados</param>
        /// <returns>Retorna uma lista de itens faturáveis</returns>
        IList<IItemPedido> ObterItensFaturaveis(IGrupoItensPedidoFornecedor grupoItens);
        
        /// <summary>
        /// Retorna os itens faturáveis de um determinado grupo
        /// </summary>
        /// <param name="grupoItens">O grupo em que os itens estão associados</param>
        /// <returns>Retorna uma lista de itens faturáveis</returns>
        IList<IItemPedido> ObterItensFaturaveis(IGrupoItensPedidoCliente grupoItens);

        /// <summary>
        /// Atualiza as notas fiscais dos itens de um grupo de itens do pedido.
        /// </summary>
        /// <param name="pedido">Grupo de itens do pedido que será acessado.</param>
        /// <returns>Verdadeiro se atualizado com sucesso.</returns>
        bool AtualizeNotasFiscais(IGrupoItensPedido pedido);

        /// <summary>
        /// Atualiza a situação de um item de pedido.
        /// </summary>
        /// <param name="itemPedido">Código do item de pedido.</param>
        /// <param name="situacao">Nova situação do item.</param>
        /// <returns>Verdadeiro se atualizado com sucesso.</returns>
        bool AtualizarSituacaoItem(long itemPedido, SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores.ESituacaoPedido situacao);

        /// <summary>
        /// Obtém os itens que estão associados ao fornecedor passado
        /// </summary>
        /// <param name="fornecedor">O Fornecedor em que estão associados os itens</param>
        /// <returns>Uma lista de itens que estão associados ao fornecedor passado</returns>
        IList<IItemPedido> ObterItens(IGrupoItensPedidoFornecedor fornecedor);

        /// <summary>
        /// Returns a single item by its own id, not by the order id.
        /// </summary>
        IItemPedido ObtenhaItem(long idItem);

        /// <summary>
        /// Método onde é incluso um item no PedidoTransferencia.
        /// </summary>
        /// <param name="itemTransferencia">Item que será incluso no Pedido Transferencia.</param>
        void IncluiItemTransferencia(IPedidoTransferencia itemTransferencia);

        /// <summary>
        /// Método onde é retornando as trasnferências de um determinado pedido.
        /// </summary>
        /// <param name="pedidoTransferencia">Pedido Trasnferencia onde serão retornados os itens.</param>
        /// <returns>Pedidos transferência</returns>
        IList<IItemPedidoTransferencia> ObtenhaItemDeTransferencia(IPedidoTransferencia pedidoTransferencia);

        /// <summary>
        /// Método responsável por estornar uma item de pedido que havia sido transferido para outro pedido.
        /// </summary>
        /// <param name="itemPedido">Item de pedido que sofrerá a reversão da quantidade informada.</param>
        /// <returns>Retorna verdadeiro ou falso.</returns>
        bool EstornarItens(IItemPedido itemPedido);
    }
}
