/*
 * Pairs a transfer order with its item list for a transfer report.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Movimentacao
{
    public class DTORelatorioTransferenciaDeItens
    {
        IPedidoTransferencia _pedidoTransferencia;
        IList<IItemPedidoTransferencia> _itensTransferencia;

        public IPedidoTransferencia PedidoTransferencia
        {
            get { return _pedidoTransferencia; }
            set { _pedidoTransferencia = value; }
        }

        public List<IItemPedidoTransferencia> ItensDeTransferencia
        {
            // The setter only takes a List, so the cast back from the IList field always succeeds,
            // and a null set reads back as null.
            get { return (List<IItemPedidoTransferencia>)_itensTransferencia; }
            set { _itensTransferencia = value; }
        }
    }
}
