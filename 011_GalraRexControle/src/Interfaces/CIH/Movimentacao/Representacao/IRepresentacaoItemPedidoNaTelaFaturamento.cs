/*
 * One order item row on the billing screen: a billing checkbox plus read-only brand, product,
 * color, quantity, box count and purchase and sale totals.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    public interface IRepresentacaoItemPedidoNaTelaFaturamento
    {
        /// <summary>
        /// The only writable member, so through this row the screen changes nothing but whether the
        /// item is chosen for billing.
        /// </summary>
        bool SelecionadoParaFaturamento { get; set; }
        string Marca { get; }
        string CodigoProduto { get; }
        string DescricaoProduto { get; }
        string Cor { get; }
        decimal QuantidadeProdutos { get; }
        decimal QuantidadeCaixas { get; }
        decimal TotalCompra { get; }
        decimal TotalVenda { get; }
    }
}
