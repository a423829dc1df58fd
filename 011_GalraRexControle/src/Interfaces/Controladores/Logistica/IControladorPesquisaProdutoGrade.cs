/*
 * Declares a product grade search controller with one parameterless search call.
 */
namespace GalraRex.Controle.Interfaces.Controladores.Logistica 
{
    public interface IControladorPesquisaProdutoGrade 
    {
        void PesquisaProdutoGrade();
    }
}
