/*
 * Declares a fixed-asset search controller with load and present calls.
 */
namespace GalraRex.Controle.Interfaces.Controladores.BemImobilizado
{
    public interface IControladorPesquisaBemImobilizado
    {
        void Carregar();
        void Apresente();
    }
}
