/*
 * Screen contract on ITela that receives an order item through ItemPedido and is shown with
 * Apresentar.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Representacao;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Logistica
{
    public interface ITelaQuantidadesGrade:ITela
    {
        void Apresentar();
        IItemPedido ItemPedido { get; set; }
    }
}
