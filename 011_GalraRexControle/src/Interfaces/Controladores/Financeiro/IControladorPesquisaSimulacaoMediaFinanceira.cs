/*
 * Declares a simulation search controller with one parameterless call.
 */
namespace GalraRex.Controle.Interfaces.Controladores.Financeiro 
{
    public interface IControladorPesquisaSimulacaoMediaFinanceira 
    {
        void PesquisarSimulacao();
    }
}
