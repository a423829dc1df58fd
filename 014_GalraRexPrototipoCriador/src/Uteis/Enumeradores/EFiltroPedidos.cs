namespace GalraRex.PrototipoCriador.Uteis.Enumeradores
{
    /// <summary>
    /// Filters for order searches; the VENDA and COMPRA members split each status into sales and
    /// purchase orders.
    /// </summary>
    public enum EFiltroPedidos
    {
        TODOS,
        FATURAVEIS_TODOS,
        FATURAVEIS_VENDA,
        FATURAVEIS_COMPRA,
        FATURADOS_TODOS,
        FATURADOS_VENDA,
        FATURADOS_COMPRA,
        ABERTOS_TODOS,
        ABERTOS_VENDA,
        ABERTOS_COMPRA,
        TRANSFERIVEIS,
        NAO_FATURADOS,
        SEM_PEDIDO_TRANSFERENCIA,
        // The screens' purposes MapeadorPedido filters by.
        AdicaoProdutoPedido,
        GeracaoNotaFiscalVenda,
        GeracaoOrdemColeta,
        GeracaoTransferenciaItensLote,
        TransferenciaItensPedido,
        // The filters 011's order screens hand to the order search (MostrarSomente).
        Origem,
        Finalizados,
        FinalizadosTermoConduta,
        PedidosEntradaSaida,
        PedidosCompraVenda,
        SemFiltro,
        // The filters 010's order screens name; the last four stand for the ones above.
        SomentePedidosDeCaixa,
        DataCadastro,
        Identificador,
        Todos = TODOS,
        TodosOsPedidos = TODOS,
        EmAberto = ABERTOS_TODOS,
        Faturado = FATURADOS_TODOS
    }
}
