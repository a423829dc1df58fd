/*
 * Declares a controller contract exposing only the parameterless PesquisaUsuario operation.
 */
namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaUsuario
    {
        void PesquisaUsuario();
    }
}
