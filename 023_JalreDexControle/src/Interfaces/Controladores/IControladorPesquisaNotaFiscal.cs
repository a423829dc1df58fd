/*
 * Declares a controller contract whose only member is a parameterless void search.
 */
namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaNotaFiscal
    {
        #region interface

        void PesquisaNotaFiscal();

        #endregion
    }
}
