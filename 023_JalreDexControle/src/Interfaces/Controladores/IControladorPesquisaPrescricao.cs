/*
 * Declares a controller contract whose single member, PesquisaPrescricao, takes no arguments.
 */
namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaPrescricao 
    {
        #region interface
        
        void PesquisaPrescricao();

        #endregion
    }
}
