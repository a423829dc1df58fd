/*
 * Quantity grid screen used in order transfer. It holds the source order item, the item set up for
 * the transfer and the IControladorTelaTransferenciaPedido it works with, all settable, and is
 * shown with Apresentar.
 */
using GalraRex.Controle.Interfaces.Controladores.Movimentacao.Representacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Movimentacao.Representacao
{
    public interface ITelaGradeQuantidadeTransferencia
    {   
        void Apresentar();
        IItemPedido ItemPedido { get; set; }
        IItemPedido ItensPedidoTransferencia { get; set; }

        IControladorTelaTransferenciaPedido ControladorTransferencia { get; set; }


    }
}
