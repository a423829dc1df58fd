/*
 * Builds the billing side of one order from the order, a discount rule and the order's item
 * groups. It turns each order group into a billing group whose items carry the amount to bill, and
 * it sums the group totals. GereGruposItensFaturamento needs GruposItens, Pedido and its Tipo set
 * first. The totals need only GruposItens, and TotalVendaLiquido also needs Desconto.
 */
using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using JalteTia.Seguranca.Interfaces;
using GalraRex.PrototipoCriador.Uteis;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.DominioProblema.Financeiro
{
    [Serializable]
    public class FaturamentoPedido : IFaturamentoPedido
    {
        /// <summary>
        /// Starts null and is filled only through its setter. GereGruposItensFaturamento returns
        /// its groups without storing them here.
        /// </summary>
        private IList<IGrupoItensFaturamento> _grupoItensFaturamento;
        private IList<IGrupoItensPedido> _gruposItens;

        /// <summary>
        /// Starts null until set. GereGruposItensFaturamento passes its current value to each
        /// billing group it builds.
        /// </summary>
        private IList<IConta> _contas;

        #region IFaturamentoPedido Members

        public FaturamentoPedido(IPedido pedido, IDescontoAcrescimo desconto)
        {
            this.Pedido = pedido;
            this.Desconto = desconto;
            // Only the order's groups get an empty list. Contas and GrupoItensFaturamento stay
            // null until assigned.
            this._gruposItens = new List<IGrupoItensPedido>();
        }

        public long Codigo { get; set; }
        public IPedido Pedido { get; set; }
        public IDescontoAcrescimo Desconto { get; set; }
        public DateTime Data { get; set; }
        public ICredencial Usuario { get; set; }

        public IList<IGrupoItensPedido> GruposItens
        {
            get { return _gruposItens; }
            set { _gruposItens = value; }
        }

        public IList<IConta> Contas
        {
            get { return _contas; }
            set { _contas = value; }
        }

        public IList<IGrupoItensFaturamento> GrupoItensFaturamento
        {
            get { return _grupoItensFaturamento; }
            set { _grupoItensFaturamento = value; }
        }

        #endregion

        #region Metodos auxiliares

        /// <summary>
        /// Produces a fresh list on every call, so two calls yield two separate sets of billing
        /// objects. A null GruposItens throws here, while the totals below return 0 for it.
        /// </summary>
        public IList<IGrupoItensFaturamento> GereGruposItensFaturamento()
        {
            IList<IGrupoItensFaturamento> gruposItensFaturamento = new List<IGrupoItensFaturamento>();

            foreach(IGrupoItensPedido grupoItensPedido in this.GruposItens)
            {
                // The order group chooses the concrete billing group. That group must come back
                // with a non-null Itens list, since items are added to it below.
                IGrupoItensFaturamento grupoItensFaturamento = grupoItensPedido.GerarGrupoItensFaturamento();
                grupoItensFaturamento.Faturamento = this;
                grupoItensFaturamento.Contas = this.Contas;
                grupoItensFaturamento.NotaFiscal = grupoItensPedido.NotaFiscal;

                foreach(IItemPedido itemPedido in grupoItensPedido.Itens)
                {
                    IItemFaturamentoPedido itemFaturamento = CriadorConceitosPedido.CrieItemFaturamentoPedido();
                    itemFaturamento.Grupo = grupoItensFaturamento;
                    itemFaturamento.ItemPedido = itemPedido;
                    // Side effect: each order item is re-pointed at this billing's order before
                    // its price is read.
                    itemPedido.Pedido = this.Pedido;

                    // Purchase orders bill the item's purchase total, and sale orders bill its
                    // sale price with the proportional discount or surcharge. Any other type
                    // throws, but only when a group has at least one item, so an empty group
                    // passes.
                    if (this.Pedido.Tipo.Equals(ETipoPedido.Compra))
                        itemFaturamento.Valor = itemPedido.PrecoTotalCompra();
                    else if (this.Pedido.Tipo.Equals(ETipoPedido.Venda))
                        itemFaturamento.Valor = itemPedido.PrecoVendaComDescontoOuAcrescimoProporcional();
                    else
                        throw new Exception("Erro ao verificar tipo de pedido para geração do faturamento.");

                    grupoItensFaturamento.Itens.Add(itemFaturamento);
                }

                gruposItensFaturamento.Add(grupoItensFaturamento);
            }
            return gruposItensFaturamento;
        }

        public decimal TotalProdutos()
        {
            decimal total = 0;
            // A null group list counts as zero, the same as an empty one, and the three sums below
            // follow the same rule.
            if (this.GruposItens == null)
                return total;
            foreach(IGrupoItensPedido grupo in this.GruposItens)
            {
                total += grupo.TotalPares();
            }
            return total;
        }

        public decimal TotalCaixas()
        {
            decimal total = 0;
            if (this.GruposItens == null)
                return total;

            foreach (IGrupoItensPedido grupo in this.GruposItens)
            {
                total += grupo.TotalCaixas();
            }
            return total;
        }

        public decimal TotalCompra()
        {
            decimal total = 0;
            if (this.GruposItens == null)
                return total;

            foreach (IGrupoItensPedido grupo in this.GruposItens)
            {
                total += grupo.PrecoTotalCompra();
            }
            return total;
        }

        public decimal TotalVenda()
        {
            decimal total = 0;
            if (this.GruposItens == null)
                return total;
            foreach (IGrupoItensPedido grupo in this.GruposItens)
            {
                total += grupo.PrecoTotalVenda();
            }
            return total;
        }

        /// <summary>
        /// Subtracts the discount computed on the gross sale total. Example: TotalVenda 500.00 and
        /// Calcular returning 50.00 give 450.00. Desconto must not be null.
        /// </summary>
        public decimal TotalVendaLiquido()
        {
            decimal total = this.TotalVenda();
            return total - this.Desconto.Calcular(total);
        }

        #endregion

        #region Member

        public override string ToString()
        {
            // A null Pedido adds nothing to the text, since string concatenation treats null as
            // empty.
            return "Faturamento: " + this.Codigo + " - " + this.Pedido;
        }

        #endregion
    }
}
