/*
 * Controller with one entry point that runs the client search.
 */
namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaClienteLegado
    {
        void PesquisaCliente();
    }
}
