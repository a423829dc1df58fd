/*
 * Flattens one order item into read-only values for display. Setting Item is the only input: it
 * stores the item and at once copies product, color, reference, totals, prices, collection date,
 * name and brand into fields. The getters return that snapshot, so later changes to the item are
 * not seen unless Item is set again.
 */
using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao
{
    public class DTOItemPedido
    {
        private IProdutoGrade _produto;
        private string _cor;
        private string _referencia;
        private decimal _totalPares;
        private DateTime _dataColeta;
        private decimal _valorUnitarioVenda;
        private decimal _valorTotalVenda;
        private decimal _valorUnitarioCompra;
        private decimal _valorTotalCompra;
        private string _descricaoProduto;
        private string _marcaProduto;
        private IItemPedido _item;

        public IItemPedido Item
        {
            get { return _item; }
            set
            {
                _item = value;
                AtribuaValores();
            }
        }

        /// <summary>
        /// Needs a non-null item whose Produto, Cor and Pedido are all set. A null at any of these
        /// ends the copy with a NullReferenceException, leaving the fields already overwritten as
        /// they are.
        /// </summary>
        private void AtribuaValores()
        {
            _produto = _item.Produto;
            _cor = _item.Cor.Descricao;
            // Reads Produto, which returns _produto, so the product must be copied first; moving
            // this line above it would read the previous item's product or null.
            _referencia = Produto.Referencia;
            // Totals and the pair count come from the item's own methods, called once here rather
            // than on each read.
            _totalPares = _item.TotalPares();
            _dataColeta = _item.Pedido.DataColeta;
            _valorUnitarioVenda = _item.PrecoUnitarioVenda;
            _valorTotalVenda = _item.PrecoTotalVenda();
            _valorUnitarioCompra = _item.PrecoUnitarioCompra;
            _valorTotalCompra = _item.PrecoTotalCompra();
            _descricaoProduto = _item.Produto.Nome;
            _marcaProduto = _item.Produto.Marca;
        }

        public IProdutoGrade Produto
        {
            get { return _produto; }
        }

        public string Cor
        {
            get { return _cor; }
        }

        public string Referencia
        {
            get { return _referencia; }
        }

        public decimal TotalPares
        {
            get { return _totalPares; }
        }

        public DateTime DataColeta
        {
            get { return _dataColeta; }
        }

        public decimal ValorUnitarioVenda
        {
            get { return _valorUnitarioVenda; }
        }

        public decimal ValorTotalVenda
        {
            get { return _valorTotalVenda; }
        }

        public decimal ValorUnitarioCompra
        {
            get { return _valorUnitarioCompra; }
        }

        public decimal ValorTotalCompra
        {
            get { return _valorTotalCompra; }
        }

        public string DescricaoProduto
        {
            get { return _descricaoProduto; }
        }

        public string MarcaProduto
        {
            get { return _marcaProduto; }
        }
    }
}
