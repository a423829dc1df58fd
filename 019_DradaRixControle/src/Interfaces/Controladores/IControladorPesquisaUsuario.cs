/*
 * Single-operation contract for running a user search with no arguments.
 */
namespace DradaRix.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaUsuario
    {
        void PesquisaUsuario();
    }
}
