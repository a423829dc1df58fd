namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao
{
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro;
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao.Representacao;
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Relatorios;
    using GalraRex.FachadaPersistencia.Mapeadores.Relatorios;
    using GalraRex.PrototipoCriador.Uteis.Enumeradores;

    using JalteTia.Utilitarios.Criadores;

    /// <summary>
    /// Criador de mapeadores de pedido
    /// </summary>
    public class CriadorMapeadoresPedido: CriadorAbstrato
    {
        /// <summary>
        /// Cra o mapeador de pedido
        /// </summary>
        /// <returns>Retorna o mapeador de pedido criado</returns>
        public static IMapeadorPedido CrieMapeadorPedido()
        {
            return Crie<IMapeadorPedido>();
        }

        /// <summary>
        /// Cria o mapeador de relatórios do pedido
        /// </summary>
        /// <returns>Retorna o mapeador de relatórios do pedido criado</returns>
        public static IMapeadorRelatoriosPedido CrieMapeadorRelatorios()
        {
            // The return type lives in the Relatorios interfaces namespace, not in Representacao
            // like the other pedido mappers.
            return Crie<IMapeadorRelatoriosPedido>();
        }

        /// <summary>
        /// Cria o mapeador do item pedido
        /// </summary>
        /// <returns>Retorna o mapeador do item pedido</returns>
        public static IMapeadorItemPedido CrieMapeadorItemPedido()
        {
            return Crie<IMapeadorItemPedido>();
        }

        /// <summary>
        /// Cria a representacao do mapeador de quantidade de itens
        /// </summary>
        /// <returns>Retorna o mapeador de quantidade de itens</returns>
        public static IMapeadorQuantidadeItemPedido CrieMapeadorQuantidadeItemPedido()
        {
            return Crie<IMapeadorQuantidadeItemPedido>();
        }

        /// <summary>
        /// Cria o mapeador de grupo itens pedido
        /// </summary>
        /// <param name="tipo">Tipo de pedido</param>
        /// <returns>Retorna o mapeador de grupo itens pedido</returns>
        public static IMapeadorGrupoItensPedido CrieMapeadorGrupoItensPedido(ETipoPedido tipo)
        {
            // Compra resolves the supplier mapper and Venda the customer mapper. Any other type
            // returns null, so callers must check the result before use.
            if(tipo.Equals(ETipoPedido.Compra))
            {
                return Crie<IMapeadorGrupoItensPedidoFornecedor>();
            }
            else if(tipo.Equals(ETipoPedido.Venda))
            {
                return Crie<IMapeadorGrupoItensPedidoCliente>();
            }
            // Reached for every ETipoPedido other than Compra or Venda.
            return null;
        }

        /// <summary>
        /// Cria o mapeador de faturamento
        /// </summary>
        /// <returns>Retorna o mapeador de faturamento</returns>
        public static IMapeadorFaturamentoPedido CrieMapeadorFaturamento()
        {
            return Crie<IMapeadorFaturamentoPedido>();
        }

        /// <summary>
        /// Cria o mapeador de grupo de itens de faturamento
        /// </summary>
        /// <returns>Retorna o mapeador de grupo de itens de faturamento</returns>
        public static IMapeadorGrupoItensFaturamento CrieMapeadorGrupoItensFaturamento()
        {
            return Crie<IMapeadorGrupoItensFaturamento>();
        }

        /// <summary>
        /// Cria o mapeador de item de faturamento
        /// </summary>
        /// <returns>Retorna o mapeador de item de faturamento</returns>
        public static IMapeadorItemFaturamento CrieMapeadorItemFaturamento()
        {
            return Crie<IMapeadorItemFaturamento>();
        }

        /// <summary>
        /// Cria o mapeador de grupo de itens pedido fornecedor
        /// </summary>
        /// <returns>Retorna o mapeador de grupo de itens pedido fornecedor criado</returns>
        public static IMapeadorGrupoItensPedidoFornecedor CrieMapeadorGrupoItensPedidoFornecedor()
        {
            // The same interface the Compra branch of CrieMapeadorGrupoItensPedido resolves, here
            // without checking the order type.
            return Crie<IMapeadorGrupoItensPedidoFornecedor>();
        }
    }
}
