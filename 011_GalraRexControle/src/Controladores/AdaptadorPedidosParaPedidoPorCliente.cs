/*
 * Exposes one order to the orders-by-customer screen as read-only values, reading order fields
 * directly and customer fields through the order's customer. Nothing is cached, so every read
 * reflects the order's current state, and the totals are recomputed by the order each time they
 * are read.
 */
using GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.Controle.Controladores
{
    /// <summary>
    /// Classe representando os pedidos por cliente
    /// </summary>
    public class AdaptadorPedidosParaPedidoPorCliente : IRepresentacaoPedidosPorClientes
    {
        /// <summary>
        /// Referência do pedido
        /// </summary>
        private IPedido _pedido;

        /// <summary>
        /// The order is stored as given, and every property dereferences it, so a null order fails
        /// only when a property is read.
        /// </summary>
        public AdaptadorPedidosParaPedidoPorCliente(IPedido pedido)
        {
            _pedido = pedido;
        }

        /// <summary>
        /// Propriedade para obter o número do pedido
        /// </summary>
        public string NumeroPedido
        {
            get
            {
                return _pedido.Numero;
            }
        }

        public System.DateTime DataColeta
        {
            get
            {
                return _pedido.DataColeta;
            }
        }

        public string IdPedido
        {
            get
            {
                return _pedido.Identificador.ToString();
            }
        }


        public string ClienteRazao
        {
            get
            {
                // All customer-based properties go through _pedido.Cliente, so an order without a
                // customer fails on any of them.
                return _pedido.Cliente.RazaoSocial;
            }
        }

        public string ClienteFantasia
        {
            get
            {
                return _pedido.Cliente.NomeFantasia;
            }
        }

        public string Fone
        {
            get
            {
                return _pedido.Cliente.Telefone;
            }
        }

        public string CnpjCpf
        {
            get
            {
                return _pedido.Cliente.CpfCnpj;
            }
        }

        public string Cidade
        {
            get
            {
                return _pedido.Cliente.Cidade;
            }
        }

        public string Uf
        {
            get
            {
                return _pedido.Cliente.Uf;
            }
        }


        public string Pares
        {
            get
            {
                // The pair and box totals are computed by the order on each read and turned into
                // text here, so the screen receives strings rather than numbers.
                return _pedido.TotalPares().ToString();
            }
        }

        public string Caixas
        {
            get
            {
                return _pedido.TotalCaixas().ToString();
            }
        }
    }
}
