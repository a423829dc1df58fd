/*
 * Represents one line of an order: a product with per-size quantities, unit sale and purchase
 * prices, and a discount and a surcharge object on each side. Unit and total prices all go through
 * CalculeValorUnitario, which subtracts the discount from the unit price and adds the surcharge;
 * totals multiply that by the summed quantities. The owning order is loaded lazily from
 * CodigoPedido through the order facade and then cached. The order's totals set this item's share
 * of order-level adjustments. Verificar flags loss-making lines, and identity rests on Codigo
 * alone.
 */
using GalraRex.PrototipoCriador.Criadores.Metadados.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.DominioProblema.Movimentacao.Representacao
{
    [Serializable]
    public class ItemPedido : IItemPedido, ICloneable
    {
        /// <summary>
        /// Starts every item open and creates all four adjustments with type ValorAbsoluto, so
        /// CalculeValorUnitario can call Calcular on them without null checks; Quantidades, Produto
        /// and Caixa stay null until set.
        /// </summary>
        public ItemPedido()
        {
            Situacao = ESituacaoPedido.EmAberto;
            DescontoCompra = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
            DescontoCompra.Tipo = ETipoDesconto.ValorAbsoluto;
            DescontoVenda = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
            DescontoVenda.Tipo = ETipoDesconto.ValorAbsoluto;
            AcrescimoCompra = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
            AcrescimoCompra.Tipo = ETipoDesconto.ValorAbsoluto;
            AcrescimoVenda = CriadorConceitosFinanceiro.CrieDescontoAcrescimo();
            AcrescimoVenda.Tipo = ETipoDesconto.ValorAbsoluto;
        }

        /// <summary>
        /// Cache behind Pedido: while null, each read asks the facade again by CodigoPedido,
        /// including when the facade itself returned null.
        /// </summary>
        private IPedido _pedido;

        public long Codigo { get; set; }
        public long CodigoPedido { get; set; }

        public IPedido Pedido
        {
            get { return _pedido ?? (_pedido = ObtenhaPedido(CodigoPedido)); }
            set { _pedido = value; }
        }

        public ESituacaoPedido Situacao { get; set; }
        public ICor Cor { get; set; }
        public INotaFiscal NotaFiscal { get; set; }
        public ICaixa Caixa { get; set; }
        public IDescontoAcrescimo DescontoVenda { get; set; }
        public IDescontoAcrescimo AcrescimoVenda { get; set; }
        public IDescontoAcrescimo DescontoCompra { get; set; }
        public IDescontoAcrescimo AcrescimoCompra { get; set; }
        public IProdutoGrade Produto { get; set; }
        public IList<IQuantidadeItemPedido> Quantidades { get; set; }
        public string Observacoes { get; set; }
        public decimal PrecoUnitarioVenda { get; set; }
        public decimal PrecoUnitarioCompra { get; set; }
        public DateTime DataPrevisaoEntrega { get; set; }
        public DateTime DataColeta { get; set; }
        public bool Impresso { get; set; }
        public bool UltimaMudancaSituacaoManual { get; set; }

        /// <summary>
        /// Creates a new order facade on each call and looks the order up by the given code.
        /// </summary>
        private IPedido ObtenhaPedido(long CodigoPedido)
        {
            IFachadaPedido fachada = CriadorFachadaPedido.Crie();
            return fachada.ObtenhaPedido(CodigoPedido);
        }

        /// <summary>
        /// Spreads the order-level discount and surcharge over this item in proportion to its gross
        /// sale total. Example: order PrecoVenda 200, order discount Calcular(200) = 20, no
        /// surcharge, item total 50: share 20 / 200 * 50 = 5, result 45.
        /// </summary>
        public decimal PrecoVendaComDescontoOuAcrescimoProporcional()
        {
            decimal precoVendaPedidoOriginal = this.Pedido.PrecoVenda();
            decimal precoTotalVendaItem = this.PrecoTotalVenda();

            // A zero order total would divide by zero below, so the result is 0 then.
            if (precoVendaPedidoOriginal == 0)
                return 0;
            decimal descontosProporcional = this.Pedido.DescontoPrecoVenda.Calcular(precoVendaPedidoOriginal) / precoVendaPedidoOriginal * precoTotalVendaItem;
            decimal acrescimosProporcional = this.Pedido.AcrescimoPrecoVenda.Calcular(precoVendaPedidoOriginal) / precoVendaPedidoOriginal * precoTotalVendaItem;

            return (precoTotalVendaItem + acrescimosProporcional) - descontosProporcional;
        }

        /// <summary>
        /// Boxes are pairs divided by units per box and may be fractional: 18 pairs in boxes of 12
        /// give 1.5.
        /// </summary>
        public decimal TotalCaixas()
        {
            decimal totalCaixas = 0;
            if ((Caixa == null) || (Quantidades == null))
                return totalCaixas;
            // Zero units would divide by zero, so zero or negative units count as 0 boxes.
            if (Caixa.Unidades <= 0)
                return totalCaixas;

            decimal quantidadeParesPorCaixa = TotalPares();
            decimal quantidadeUnidadesGrade = Caixa.Unidades;
            totalCaixas = quantidadeParesPorCaixa / quantidadeUnidadesGrade;
            return totalCaixas;
        }

        public decimal TotalPares()
        {
            decimal totalPares = 0;

            if (Quantidades == null)
                return totalPares;

            foreach (IQuantidadeItemPedido quantidade in Quantidades)
            {
                totalPares = totalPares + quantidade.Quantidade;
            }
            return totalPares;
        }

        public decimal ParesPorCaixa()
        {
            if (Caixa != null)
                return Caixa.Unidades;
            return 0;
        }

        public decimal PrecoUnitarioVendaLiquido()
        {
            return CalculeValorUnitario(PrecoUnitarioVenda, DescontoVenda, AcrescimoVenda);
        }

        public decimal PrecoUnitarioCompraLiquido()
        {
            return CalculeValorUnitario(PrecoUnitarioCompra, DescontoCompra, AcrescimoCompra);
        }

        public decimal PrecoTotalVenda()
        {
            return CalculeValorTotal(PrecoUnitarioVenda, DescontoVenda, AcrescimoVenda);
        }

        public decimal PrecoTotalCompra()
        {
            return CalculeValorTotal(PrecoUnitarioCompra, DescontoCompra, AcrescimoCompra);
        }

        /// <summary>
        /// A Faturado item gets an empty list; otherwise none, one or both warnings, comparing the
        /// net unit sale price with the net unit purchase price and with Produto.Custo.
        /// </summary>
        public IList<EAvisoItemPedido> Verificar()
        {
            IList<EAvisoItemPedido> avisos = new List<EAvisoItemPedido>();
            if(Situacao.Equals(ESituacaoPedido.Faturado))
                return avisos;

            bool possuiProduto = (Produto != null);
            decimal precoUnitarioVenda = PrecoUnitarioVendaLiquido();
            decimal precoUnitarioCompra = PrecoUnitarioCompraLiquido();
            // With no product the cost is 0, so the cost warning then fires only for a negative
            // net sale price.
            decimal custoUnitarioProduto = possuiProduto ? Produto.Custo : 0;

            if (precoUnitarioVenda < precoUnitarioCompra)
                avisos.Add(EAvisoItemPedido.PrecoVendaMenorQuePrecoCompra);
            if(precoUnitarioVenda < custoUnitarioProduto)
                avisos.Add(EAvisoItemPedido.PrecoVendaMenorQueCustoProduto);

            return avisos;
        }

        /// <summary>
        /// Net unit 9.5 with quantities 2 and 3 gives 5 * 9.5 = 47.5; null or empty Quantidades
        /// give 0.
        /// </summary>
        private decimal CalculeValorTotal(decimal precoUnidade, IDescontoAcrescimo desconto, IDescontoAcrescimo acrescimo)
        {
            if (Quantidades == null)
                return 0;

            decimal precoUnitarioCalculado = CalculeValorUnitario(precoUnidade, desconto, acrescimo);

            decimal quantidadeTotal = 0;
            foreach (IQuantidadeItemPedido quantidadeItemPedido in Quantidades)
            {
                quantidadeTotal = quantidadeTotal + quantidadeItemPedido.Quantidade;
            }
            return quantidadeTotal * precoUnitarioCalculado;
        }

        /// <summary>
        /// Both adjustments are computed on the same gross unit price, not one after the other:
        /// price 10, discount Calcular(10) = 1 and surcharge Calcular(10) = 0.5 give 10 - 1 + 0.5 =
        /// 9.5.
        /// </summary>
        private decimal CalculeValorUnitario(decimal precoUnidade, IDescontoAcrescimo desconto, IDescontoAcrescimo acrescimo)
        {
            return (precoUnidade - desconto.Calcular(precoUnidade)) + acrescimo.Calcular(precoUnidade);
        }

        public override int GetHashCode()
        {
            return Codigo.GetHashCode();
        }

        /// <summary>
        /// Any IItemPedido with the same Codigo is equal, whatever its other values, matching
        /// GetHashCode; items still at Codigo 0, such as those reset by Pedido's copying
        /// constructor, all compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool equals = false;
            if (obj is IItemPedido)
            {
                equals = (obj as IItemPedido).Codigo.Equals(Codigo);
            }
            return equals;
        }

        public override string ToString()
        {
            return Codigo + " - " + Produto.Nome;
        }

        /// <summary>
        /// Shallow copy: the adjustment objects, Produto, Caixa, Cor, NotaFiscal and the
        /// Quantidades list are shared with the source, so changing them through the copy changes
        /// the source too. Reading this.Pedido here runs the lazy facade lookup if no order is
        /// cached yet.
        /// </summary>
        public object Clone()
        {
            return new ItemPedido
            {
                AcrescimoCompra = this.AcrescimoCompra,
                Caixa = this.Caixa,
                Codigo = this.Codigo,
                AcrescimoVenda = this.AcrescimoVenda,
                Cor = this.Cor,
                DataColeta = this.DataColeta,
                DataPrevisaoEntrega = this.DataPrevisaoEntrega,
                CodigoPedido = this.CodigoPedido,
                DescontoCompra = this.DescontoCompra,
                Pedido = this.Pedido,
                NotaFiscal = this.NotaFiscal,
                Impresso = this.Impresso,
                Observacoes = this.Observacoes,
                DescontoVenda = this.DescontoVenda,
                PrecoUnitarioCompra = this.PrecoUnitarioCompra,
                PrecoUnitarioVenda = this.PrecoUnitarioVenda,
                Produto = this.Produto,
                Quantidades = this.Quantidades,
                Situacao = this.Situacao,
                UltimaMudancaSituacaoManual = this.UltimaMudancaSituacaoManual
            };
        }
    }
}
