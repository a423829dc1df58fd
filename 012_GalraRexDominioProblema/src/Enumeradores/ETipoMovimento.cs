namespace GalraRex.DominioProblema.Enumeradores
{
    public enum ETipoMovimento
    {
        Todos = -1,
        Compras = 0,
        Vendas = 1,
        DevolucaoVendas = 2,
        DevolucaoCompras = 3,
        Canceladas = 4,
        orcamento = 5,
        PedidoAberto = 6,
        Reserva = 7,
        CaixaDiario = 8,
        CaixaGeral = 9,
        NotaServico = 10,
        Inventario = 11,
        TituloReceber = 12,
        TituloPagar = 13,
        AcertoEstoque = 14,
        SeparacaoEstoque = 15,
        ConferenciaEntrada = 16,
        EntradaConferida = 17,
        ConhecimentoFrete = 18,
        VendaCancelada = 19,
        RetornoVenda = 20,
        IndustriaEntradaPA = 21,
        IndustriaSaidaMP = 22,
        IndustriaSaidaPI = 23,
        IndustriaEntradaRefugo = 24,
        IndustriaSaidaRefugo = 25,
        IndustriaCancelamento = 26,
        Balanco = 27,
        KitProduto = 28
    }
}
