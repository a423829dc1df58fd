/*
 * Flattens an order for display. The constructor copies its number fields, seller and company
 * data, then wraps every item in a DTOItemPedido, so all values are fixed when the object is
 * built.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao
{
    public class DTOPedido
    {
        private IPedido _pedido;
        private List<DTOItemPedido> _itens;
        private long _identificador;
        private long _numeroOrdemColeta;
        private string _numero;
        private string _nomeVendedor;
        private long _codigoVendedor;
        private IEmpresa _nomeEmpresa;
        private string _nomeEmpresaFantasia;
        public DTOPedido(IPedido pedido)
        {
            _pedido = pedido;
            _identificador = pedido.Identificador;
            _numeroOrdemColeta = pedido.NumeroOrdemColeta;
            _numero = pedido.Numero;
            // A missing seller gives an empty name and code 0, and a missing company gives an
            // empty trade name, instead of failing; the order itself must not be null.
            _nomeVendedor = pedido.Vendedor != null ? pedido.Vendedor.Nome : "";
            _nomeEmpresa = pedido.Empresa;
            _codigoVendedor = pedido.Vendedor != null ? pedido.Vendedor.Codigo : 0;
            _nomeEmpresaFantasia = pedido.Empresa != null ? pedido.Empresa.NomeFantasia : "";
            PopularDTOIntens();
        }

        private void PopularDTOIntens()
        {
            _itens = new List<DTOItemPedido>();
            // Each item goes through the Item setter, which copies its values at once, so every
            // item needs its product, color and order set.
            foreach (DominioProblema.Movimentacao.Representacao.IItemPedido item in _pedido.Itens) _itens.Add(new DTOItemPedido() { Item = item });
        }

        public long Identificador
        {
            get { return _identificador; }
        }

        public long NumeroOrdemColeta
        {
            get { return _numeroOrdemColeta; }
        }

        public string Numero
        {
            get { return _numero; }
        }

        public string NomeVendedor
        {
            get { return _nomeVendedor; }
        }

        public long CodigoVendedor
        {
            get { return _codigoVendedor; }
        }

        /// <summary>
        /// Returns the company object itself, which may be null.
        /// </summary>
        public IEmpresa NomeEmpresa
        {
            get { return _nomeEmpresa; }
        }

        public string NomeEmpresaFantasia
        {
            get { return _nomeEmpresaFantasia; }
        }

        /// <summary>
        /// Replacing the order later does not refresh the copied fields or Itens; they still
        /// describe the order passed to the constructor.
        /// </summary>
        public IPedido Pedido
        {
            get { return _pedido; }
            set { _pedido = value; }
        }

        public List<DTOItemPedido> Itens
        {
            get { return _itens; }
            set { _itens = value; }
        }
    }
}
