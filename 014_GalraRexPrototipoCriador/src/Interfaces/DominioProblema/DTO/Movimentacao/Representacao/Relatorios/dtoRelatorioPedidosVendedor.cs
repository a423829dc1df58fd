/*
 * Pairs a vendedor name with a list of IPedidoRelatorio rows for IPedidosVendedorRelatorio.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao.Relatorios;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao.Representacao.Relatorios
{
    public class dtoRelatorioPedidosVendedor : IPedidosVendedorRelatorio
    {
        private string _vendedor;
        private List<IPedidoRelatorio> _pedidos;

        /// <summary>
        /// Copies vendedor.Nome once, so vendedor must be non-null and later renames of that
        /// IFuncionario do not reach Vendedor; the pedidos list is kept by reference, not copied.
        /// </summary>
        public dtoRelatorioPedidosVendedor(List<IPedidoRelatorio> pedidos, IFuncionario vendedor)
        {
            _vendedor = vendedor.Nome;
            _pedidos = pedidos;
        }

        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }

        public List<IPedidoRelatorio> Pedidos
        {
            get { return _pedidos; }
            set { _pedidos = value; }
        }
    }
}
