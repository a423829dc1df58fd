/*
 * Declares a configuration controller with one save call.
 */
namespace GalraRex.Controle.Interfaces.Controladores 
{
    public interface IControladorTelaConfiguracao 
    {
        void SalvarConfiguracao();
    }
}
