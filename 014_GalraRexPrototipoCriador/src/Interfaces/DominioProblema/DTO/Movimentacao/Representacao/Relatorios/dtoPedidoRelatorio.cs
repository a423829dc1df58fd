/*
 * Adapts one IPedido to IPedidoRelatorio, turning its number, client name, dates and price methods
 * into report properties. Every getter reads the pedido on each call, so values are recomputed
 * rather than cached and follow later changes to the order; Pedido must be non-null.
 */
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao.Relatorios;
using System;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao.Relatorios
{
    public class dtoPedidoRelatorio : IPedidoRelatorio
    {
        private IPedido _pedido;

        public dtoPedidoRelatorio( IPedido pedido )
        {
            Pedido = pedido;
        }

        public IPedido Pedido
        {
            get { return _pedido; }
            set { _pedido = value; }
        }

        public String NumeroPedido 
        { 
            get { return Pedido.Numero; } 
        }

        public String NomeCliente
        {
            get { return Pedido.Cliente.NomeFantasia; } 
        }
                
        public String FormaPagamento
        {
            // Only the first item's nota fiscal is consulted: ETipoPedido.Compra orders show its
            // FormaPagamento, all other types its FormaRecebimento. With a null or empty Itens, or
            // no nota on the first item, the fixed not-yet-invoiced text is returned instead.
            get
            {
                if ( Pedido.Itens != null && Pedido.Itens.Count > 0 && Pedido.Itens[0].NotaFiscal != null )
                    return Pedido.Tipo.Equals( ETipoPedido.Compra ) ? Pedido.Itens[0].NotaFiscal.FormaPagamento.Descricao : Pedido.Itens[0].NotaFiscal.FormaRecebimento.Descricao;
                else
                    return "Não foi faturado ainda.";
            }
        }

        public DateTime DataEmissao 
        { 
            get { return Pedido.DataPedido; }
        }

        public DateTime DataEntrega 
        { 
            get { return Pedido.DataPrevisaoEntrega; }
        }

        public Decimal ValorCompra
        {
            get { return Pedido.PrecoCompra(); }
        }

        public Decimal ValorVenda
        {
            get { return Pedido.PrecoVenda(); }
        }

        public Decimal ValorVendaLiquido
        {
            get { return Pedido.PrecoVendaLiquido(); }
        }

        /// <summary>
        /// Commission comes from the pedido's Diferenca, not from a rate kept here.
        /// </summary>
        public Decimal ValorComissao
        {
            get { return _pedido.Diferenca(); }
        }
    }
}
