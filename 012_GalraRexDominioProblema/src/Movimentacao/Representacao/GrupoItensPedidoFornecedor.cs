using System;
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Criadores.Metadados;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;


namespace GalraRex.DominioProblema.Movimentacao.Representacao
{
    /// <summary>
    /// Groups an order's items by supplier; unlike the customer group, the supplier is fixed at
    /// construction.
    /// </summary>
    [Serializable]
    public class GrupoItensPedidoFornecedor : IGrupoItensPedidoFornecedor
    {
        #region Atributo(s)
        readonly IPedido _pedido;
        readonly IFornecedor _fornecedor;
        INotaFiscal _nota;
        IList<IItemPedido> _itens;
        #endregion

        #region Construtor(es)
        /// <summary>
        /// Construtor de GrupoItensPedido recebendo o pedido pai desses itens e a nota fiscal independente dos itens
        /// </summary>
        /// <param name="pedido">Pedido pai desses itens</param>
            /// <param name="fornecedor">Fornecedor da compra do pedido gerado</param>
        /// <param name="nota">Nota fiscal pertencente a esse pedido</param>
        public GrupoItensPedidoFornecedor(IPedido pedido, IFornecedor fornecedor, INotaFiscal nota)
        {
            _pedido = pedido;
            _nota = nota;
                _fornecedor = fornecedor;
            // Starts empty so totals are zero for a new group; setting Itens to null also yields
            // zero totals.
            _itens = new List<IItemPedido>();
        }
        #endregion

        #region Implementação de IGrupoItensPedido
        /// <summary>
        /// Código que identifica o grupo
        /// </summary>
        public long CodigoCriterioFormacao
        {
            // Throws if the group was built with a null supplier.
            get { return _fornecedor.Codigo; }
        }

        /// <summary>
        /// Nome do Grupo de Itens
        /// </summary>
        public string NomeCriterioFormacao
        {
            get { return _fornecedor.RazaoSocial; }
        }

        /// <summary>
        /// Pedido responsável por esses itens
        /// </summary>
        public IPedido Pedido
        {
            get
            {
                return _pedido;
            }
        }

        /// <summary>
        /// Nota fiscal responsável pelos itens
        /// </summary>
        public INotaFiscal NotaFiscal
        {
            get
            {
                return _nota;
            }
            set
            {
                _nota = value;
            }
        }

        /// <summary>
        /// Itens do grupo
        /// </summary>
        public IList<IItemPedido> Itens
        {
            get
            {
                return _itens;
            }
            set
            {
                _itens = value;
            }
        }

        /// <summary>
        /// Total de pares de todos os itens do grupo
        /// </summary>
        /// <returns>Retorna o total de pares de todos os itens do grupo</returns>
        public decimal TotalPares()
        {
            // Adds each item's pairs; e.g. two items of 24 pairs give 48.
            decimal qtdePares;
            qtdePares = decimal.Zero;
            if (_itens == null) return qtdePares;
            foreach (IItemPedido item in _itens)
            {
                qtdePares += item.TotalPares();
            }
            return qtdePares;
        }

        /// <summary>
        /// Total de caixas de todos os itens do grupo
        /// </summary>
        /// <returns>Retorna o total de caixas de todos os itens do grupo</returns>
        public decimal TotalCaixas()
        {
            decimal qtdeCaixas = decimal.Zero;
            if (Itens == null) return qtdeCaixas;
            foreach (IItemPedido item in Itens)
            {
                qtdeCaixas += item.TotalCaixas();
            }
            return qtdeCaixas;
        }

        /// <summary>
        /// Preço total de compra de todos os itens do grupo
        /// </summary>
        /// <returns>Retorna o preço total de compra de todos os itens do grupo</returns>
        public decimal PrecoTotalCompra()
        {
            // Purchase price sums each item's total without any order-level adjustment.
            decimal preco = decimal.Zero;
            if (Itens == null) return preco;
            foreach (IItemPedido item in Itens)
            {
                preco += item.PrecoTotalCompra();
            }
            return preco;
        }

        /// <summary>
        /// Preço total de venda de todos os itens do grupo
        /// </summary>
        /// <returns>Retorna o preço total de venda com desconto ou acrescimo de todos os itens do grupo</returns>
        public decimal PrecoTotalVenda()
        {
            decimal preco = decimal.Zero;
            if (Itens == null) return preco;
            foreach (IItemPedido item in Itens)
            {
                // Reassigns each item's order to this group's order so the proportional discount
                // or surcharge is based on it; this mutates the items.
                item.Pedido = Pedido;
                preco += item.PrecoVendaComDescontoOuAcrescimoProporcional();
            }
            return preco;
        }

        public IGrupoItensFaturamento GerarGrupoItensFaturamento()
        {
            // Supplier groups produce a purchase billing group, where customer groups produce a
            // sales one.
            return CriadorConceitosPedido.CrieGrupoItensFaturamentoCompra(Fornecedor);
        }
        #endregion

        #region Implementação de IGrupoItensPedidoFornecedor
        /// <summary>
        /// Propriedade que retorna o Fornecedor
        /// </summary>
        public IFornecedor Fornecedor
        {
            get
            {
                return _fornecedor;
            }
        }
        #endregion


    }
}
