/*
 * Extends an order item quantity with the amount already transferred and is tagged with
 * InterfaceReferencia for IQuantidadeItemPedidoTransferencia. Setting QuantidadeTransferida
 * notifies no observers, unlike Quantidade.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using JalteTia.Anotadores.Criacao;

namespace GalraRex.DominioProblema.Movimentacao.Representacao
{
    [InterfaceReferencia(typeof(IQuantidadeItemPedidoTransferencia))]
    public class QuantidadeItemPedidoTransferencia : QuantidadeItemPedido, IQuantidadeItemPedidoTransferencia
    {
        private decimal _quantidadeTransferida;

        public decimal QuantidadeTransferida
        {
            get { return _quantidadeTransferida; }
            set { _quantidadeTransferida = value; }
        }
    }
}
