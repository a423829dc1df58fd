/*
 * Wraps an order item for the order report, exposing product, grid, colour, quantities and prices.
 * At construction it copies each size quantity into its own list in the item's order.
 * ObtenhaQuantidadesProdutoOrdenado rebuilds that list after sorting the item's quantities by size
 * description, using CompareValores. Unit and total values pick sale or purchase prices depending
 * on whether the order type is Venda.
 */
using System;
using System.Collections.Generic;
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Uteis;

namespace GalraRex.Controle.Controladores.Movimentacao.Representacao.Relatorios
{
    public class AdaptadorItemPedidoParaRelatorioPedido : IItemPedidoRelatorioPedido
    {
        #region Campos

        /// <summary>
        /// Every property reads through this reference, so the item, its Produto and its Pedido
        /// must be non-null when read.
        /// </summary>
        private IItemPedido _itemPedido;
        /// <summary>
        /// Holds the quantities from the last build, either in construction order or sorted.
        /// </summary>
        private IList<decimal> _qtdesProduto;

        #endregion

        #region ConstrutoresInicializacao

        public AdaptadorItemPedidoParaRelatorioPedido(IItemPedido item)
        {
            this._itemPedido = item;
            // Builds the unsorted list at once, so QuantidadesProduto is never null after
            // construction.
            this.GeraListaQuantidades(item);
        }

        #endregion

        #region MetodosAuxiliares

        private void GeraListaQuantidades(IItemPedido item)
        {
            this._qtdesProduto = new List<decimal>();
            foreach (var itemQtd in item.Quantidades)
            {
                this._qtdesProduto.Add(itemQtd.Quantidade);
            }
        }

        #endregion

        #region Propriedades

        public string CodigoProduto
        {
            get { return this._itemPedido.Produto.Codigo; }
        }

        public string DescricaoProduto
        {
            get { return this._itemPedido.Produto.Nome; }
        }

        public string ReferenciaProduto
        {
            get { return this._itemPedido.Produto.Referencia; }
        }

        public string Marca
        {
            // The cast throws InvalidCastException if Produto does not implement IProduto.
            get { return ((IProduto)this._itemPedido.Produto).Marca; }
        }

        /// <summary>
        /// Returns whichever list was built last; it is sorted only after
        /// ObtenhaQuantidadesProdutoOrdenado has run.
        /// </summary>
        public IList<decimal> QuantidadesProduto
        {
            get { return this._qtdesProduto; }
        }

        /// <summary>
        /// Sorting swaps entries inside the list returned by Quantidades. The new list then
        /// replaces _qtdesProduto, which also changes what QuantidadesProduto returns.
        /// </summary>
        public IList<decimal> ObtenhaQuantidadesProdutoOrdenado()
        {
            IList<IQuantidadeItemPedido> quantidadesItem =
                this.OrdenaPorTamanhos(this._itemPedido.Quantidades);
            this._qtdesProduto = new List<decimal>();
            foreach (var itemQtd in quantidadesItem)
            {
                this._qtdesProduto.Add(itemQtd.Quantidade);
            }
            return this._qtdesProduto;
        }

        /// <summary>
        /// Compares sizes numerically when both descriptions are all digits, so "9" sorts before
        /// "10". Otherwise it compares ordinally, where "10" sorts before "9".
        /// </summary>
        private int CompareValores(string vlr1, string vlr2)
        {
            // An empty description fails the pattern and falls to ordinal comparison. A digit
            // string larger than int.MaxValue makes int.Parse throw OverflowException.
            if (System.Text.RegularExpressions.Regex.IsMatch(vlr1, "^[0-9]+$")
                && System.Text.RegularExpressions.Regex.IsMatch(vlr2, "^[0-9]+$"))
            {
                int vlint1 = int.Parse(vlr1);
                int vlint2 = int.Parse(vlr2);
                return vlint1 < vlint2 ? -1 : vlint1 == vlint2 ? 0 : 1;
            }
            return string.CompareOrdinal(vlr1, vlr2);
        }

        /// <summary>
        /// Works in place, ascending. For each i from the end, every j &lt; i whose entry is larger
        /// is swapped in, so position i ends with the largest of 0..i. Example: ["G","10","9"] with
        /// i=2 swaps "9" and "G" to give ["9","10","G"]. With i=1, 10 is not less than 9, so the
        /// order stays.
        /// </summary>
        private IList<IQuantidadeItemPedido> OrdenaPorTamanhos(IList<IQuantidadeItemPedido> quantidades)
        {
            /* Realiza a ordenação dos tamanhos */
            for (int i = quantidades.Count - 1; i > 0; i--)
            {
                for (int j = 0; j < i; j++)
                {
                    if (this.CompareValores(quantidades[i].Tamanho.Descricao, quantidades[j].Tamanho.Descricao) < 0)
                    {
                        IQuantidadeItemPedido auxiliar = quantidades[i];
                        quantidades[i] = quantidades[j];
                        quantidades[j] = auxiliar;
                    }
                }
            }
            return quantidades;
        }

        public string NomeGrade
        {
            get { return this._itemPedido.Produto.Grade.Categoria; }
        }

        public string Cor
        {
            get { return this._itemPedido.Cor.Descricao; }
        }

        /// <summary>
        /// Delegates the pair count to the item.
        /// </summary>
        public decimal TotalPares
        {
            get { return this._itemPedido.TotalPares(); }
        }

        public decimal ValorUnitario
        {
            get { return this.ObtenhaValorUnitario(); }
        }

        /// <summary>
        /// Venda uses PrecoUnitarioVenda; every other order type uses PrecoUnitarioCompra.
        /// </summary>
        private decimal ObtenhaValorUnitario()
        {
            if (this._itemPedido.Pedido.Tipo.Equals(PrototipoCriador.Uteis.Enumeradores.ETipoPedido.Venda))
                return this._itemPedido.PrecoUnitarioVenda;
            else
                return this._itemPedido.PrecoUnitarioCompra;
        }

        public decimal ValorTotal
        {
            get { return this.ObtenhaValorTotal(); }
        }

        /// <summary>
        /// Follows the same Venda rule as the unit value, calling the item's sale or purchase total
        /// method.
        /// </summary>
        private decimal ObtenhaValorTotal()
        {
            if (this._itemPedido.Pedido.Tipo
                    .Equals(PrototipoCriador.Uteis.Enumeradores.ETipoPedido.Venda))
                return this._itemPedido.PrecoTotalVenda();
            else
                return this._itemPedido.PrecoTotalCompra();
        }

        #endregion
    }
}
