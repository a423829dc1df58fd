/*
 * Controller with one entry point that runs the payment method search.
 */
namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaFormaPagamento
    {
        void PesquisaFormaPagamento();
    }
}
