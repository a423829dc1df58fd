/*
 * Declares a remote service test returning a string.
 */
namespace GalraRex.Controle.Interfaces.Controladores 
{
    public interface IControladorTesteServicoRemoto 
    {
        string ChamaServicoRemoto();
    }
}
