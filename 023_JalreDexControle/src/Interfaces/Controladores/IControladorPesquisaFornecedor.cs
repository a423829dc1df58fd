/*
 * Controller with one entry point that runs the supplier search.
 */
namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaFornecedor
    {
        void PesquisaFornecedor();
    }
}
