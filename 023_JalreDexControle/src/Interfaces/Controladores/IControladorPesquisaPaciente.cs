/*
 * Declares a controller contract with one argument-free search method, PesquisaPaciente.
 */
namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaPaciente
    {
        #region interface

        void PesquisaPaciente();

        #endregion
    }
}
