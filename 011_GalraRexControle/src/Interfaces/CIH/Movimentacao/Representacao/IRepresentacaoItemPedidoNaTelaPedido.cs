/*
 * One order item as a row in the order screen grid. Members ending in Grid map to cells; most are
 * settable (product, color, status, invoice id, box, notes, prices, surcharges, discounts, dates,
 * printed flag), while description, invoice number, quantities text, net prices, box and pair
 * counts and totals are read-only. ObtenhaItem returns the underlying IItemPedido, and
 * MensagemQuantidades passes a quantity message to the row.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;


namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    public interface IRepresentacaoItemPedidoNaTelaPedido
    {
        string CodigoProdutoGrid { get; set; }
        string DescricaoProdutoGrid { get; }
        ICor CorGrid { get; set; }
        ESituacaoPedido SituacaoGrid { get; set; }
        string IdNotaFiscalGrid { get; set; }
        string NumeroNotaFiscalGrid { get; }
        ICaixa CaixaGrid { get; set; }
        string ObservacoesGrid { get; set; }
        decimal PrecoUnitarioVendaGrid { get; set; }
        decimal PrecoUnitarioCompraGrid { get; set; }
        /// <summary>
        /// All quantities come out as one display string and cannot be set through the row.
        /// </summary>
        string QuantidadesGrid { get; }
        DateTime DataPrevisaoEntregaGrid { get; set; }
        DateTime DataColetaGrid { get; set; }
        IFornecedor Fornecedor { get; }
        string Referencia{ get;}  
        /// <summary>
        /// Purchase and sale prices each carry a surcharge and a discount, each with its own
        /// ETipoDesconto, so the same enum types both surcharges and discounts.
        /// </summary>
        decimal AcrescimoPrecoUnitarioCompraGrid { get; set; }
        decimal AcrescimoPrecoUnitarioVendaGrid { get; set; }
        ETipoDesconto TipoAcrescimoPrecoUnitarioCompraGrid { get; set; }
        ETipoDesconto TipoAcrescimoPrecoUnitarioVendaGrid { get; set; }
        /// <summary>
        /// Read-only net sale price; the gross price, surcharge and discount beside it are the
        /// editable values, and the same holds for PrecoUnitarioCompraLiquidoGrid on the purchase
        /// side.
        /// </summary>
        decimal PrecoUnitarioVendaLiquidoGrid { get; }
        decimal DescontoPrecoUnitarioCompraGrid { get; set; }
        decimal DescontoPrecoUnitarioVendaGrid { get; set; }
        ETipoDesconto TipoDescontoPrecoUnitarioCompraGrid { get; set; }
        ETipoDesconto TipoDescontoPrecoUnitarioVendaGrid { get; set; }
        decimal PrecoUnitarioCompraLiquidoGrid { get; }
        bool ImpressoGrid { get; set; }

        /// <summary>
        /// Box, pairs-per-box and value totals for the row, all read-only.
        /// </summary>
        decimal TotalCaixasGrid { get; }
        decimal ParesPorCaixaGrid { get; }
        decimal ValorVendaTotalGrid { get; }
        decimal ValorCompraTotalGrid { get; }
        void MensagemQuantidades(string descricao);
        IItemPedido ObtenhaItem();
    }
}
