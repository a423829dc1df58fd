/*
 * Declares a controller contract exposing only the parameterless PesquisaPrescritor operation.
 */
namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaPrescritor
    {
        #region interface

        void PesquisaPrescritor();

        #endregion
    }
}
