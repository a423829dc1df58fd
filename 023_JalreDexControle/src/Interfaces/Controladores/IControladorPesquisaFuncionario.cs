/*
 * Controller with one entry point that runs the employee search.
 */
namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaFuncionario
    {
        void PesquisaFuncionario();
    }
}
