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
    /// Groups the items of an order by its customer; the group's code and name come from the
    /// order's customer at each read, not from a stored value.
    /// </summary>
    [Serializable]
    public class GrupoItensPedidoCliente : IGrupoItensPedidoCliente
    {
        #region Atributo(s)
        readonly IPedido _pedido;
        INotaFiscal _nota;
        IList<IItemPedido> _itens;
        #endregion

        #region Construtor(es)
        /// <summary>
        /// Construtor de GrupoItensPedido recebendo o pedido pai desses itens e a nota fiscal independente dos itens
        /// </summary>
        /// <param name="pedido">Pedido pai desses itens</param>
        /// <param name="nota">Nota fiscal pertencente a esse pedido</param>
        public GrupoItensPedidoCliente(IPedido pedido, INotaFiscal nota)
        {
            _pedido = pedido;
            _nota = nota;
            // Starts empty so totals return zero until items are added; if Itens is set to null
            // the totals also return zero.
            _itens = new List<IItemPedido>();
        }
        #endregion

        #region Implementação de IGrupoItensPedido
        /// <summary>
        /// Código que identifica o grupo
        /// </summary>
        public long CodigoCriterioFormacao
        {
            // Throws if the order has no customer loaded or assigned.
            get { return _pedido.Cliente.Codigo; }
        }

        /// <summary>
        /// Nome do Grupo de Itens
        /// </summary>
        public string NomeCriterioFormacao
        {
            get { return _pedido.Cliente.RazaoSocial; }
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
            // Pairs and boxes add each item's own total; e.g. items of 12 and 6 pairs give 18.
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
            foreach(IItemPedido item in Itens)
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
                // Each item is pointed at this group's order before pricing, because the
                // proportional discount or surcharge is worked out from that order; this changes
                // the items themselves.
                item.Pedido = Pedido;
                preco += item.PrecoVendaComDescontoOuAcrescimoProporcional();
            }
            return preco;
        }

        public IGrupoItensFaturamento GerarGrupoItensFaturamento()
        {
            // Builds a sales billing group for the order's customer.
            return CriadorConceitosPedido.CrieGrupoItensFaturamentoVenda(Cliente);
        }
        #endregion

        #region Implementação de IGrupoItensPedidoCliente
        /// <summary>
        /// Cliente destino dos itens do grupo
        /// </summary>
        public IClienteLegado Cliente
        {
            get { return _pedido.Cliente; }
        }
        #endregion
    }
}
