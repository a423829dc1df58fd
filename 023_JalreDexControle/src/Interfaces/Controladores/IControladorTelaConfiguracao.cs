/*
 * Declares a controller contract whose single member, SalvarConfiguracao, takes no arguments and
 * returns nothing.
 */
namespace JalreDex.Controle.Interfaces.Controladores
{
    public interface IControladorTelaConfiguracao
    {
        #region interface

        void SalvarConfiguracao();

        #endregion
    }
}
