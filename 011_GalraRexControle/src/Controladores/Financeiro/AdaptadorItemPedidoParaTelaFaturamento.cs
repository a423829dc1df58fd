/*
 * Exposes one order item to the invoicing screen, deriving brand, product, color, quantities and
 * totals from the wrapped item each time they are read. The only state held here is the selection
 * flag. The group adapter sets that flag when its whole group is selected or cleared.
 */
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using System;

namespace GalraRex.Controle.Controladores.Financeiro
{
    public class AdaptadorItemPedidoParaTelaFaturamento : IRepresentacaoItemPedidoNaTelaFaturamento
    {
        private readonly IItemPedido _item;
        private Boolean _selecionado;

        public AdaptadorItemPedidoParaTelaFaturamento(IItemPedido item)
        {
            _item = item;
        }

    
        /// <summary>
        /// The flag lives only in this adapter and is never written back to the order item.
        /// </summary>
        public Boolean SelecionadoParaFaturamento
        {
            get
            {
                return _selecionado;
            }
            set
            {
                _selecionado = value;
            }
        }

        public String Marca
        {
            get
            {
                // Without a manufacturer the brand column is blank rather than failing on the
                // null.
                if (_item.Produto.Fabricante == null)
                {
                    return String.Empty;
                }
                else
                    return _item.Produto.Fabricante.Nome;
            }
        }

        public String CodigoProduto
        {
            get
            {
                return _item.Produto.Codigo;
            }
        }
        public String DescricaoProduto
        {
            get
            {
                return _item.Produto.Nome;
            }
        }

        public String Cor
        {
            get
            {
                return _item.Cor.Descricao;
            }
        }

        /// <summary>
        /// This is the item's pair total, so the group's NumeroPares is expected to agree with the
        /// sum over its items.
        /// </summary>
        public Decimal QuantidadeProdutos
        {
            get
            {
                return _item.TotalPares();
            }
        }

        public Decimal QuantidadeCaixas
        {
            get
            {
                return _item.TotalCaixas();
            }
        }
        public Decimal TotalCompra
        {
            get
            {
                return _item.PrecoTotalCompra();
            }
        }
        public Decimal TotalVenda
        {
            get
            {
                return _item.PrecoTotalVenda();
            }
        }
    }
}
