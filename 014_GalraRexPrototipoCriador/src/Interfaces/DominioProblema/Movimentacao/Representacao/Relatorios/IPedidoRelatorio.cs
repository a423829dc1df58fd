/*
 * Forms a report row around one order. Only the order can be set; the number, client, payment
 * form, dates and the purchase, sale, commission and net sale values have only getters.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao.Relatorios
{
    public interface IPedidoRelatorio
    {
        IPedido Pedido { get; set; }
        string NumeroPedido { get; }
        string NomeCliente { get; }
        string FormaPagamento { get; }
        DateTime DataEmissao { get; }
        DateTime DataEntrega { get; }
        decimal ValorCompra { get; }
        decimal ValorVenda { get; }
        decimal ValorComissao { get; }
        decimal ValorVendaLiquido { get; }

    }
}
