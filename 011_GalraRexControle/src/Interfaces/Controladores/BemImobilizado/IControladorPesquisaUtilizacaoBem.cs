/*
 * Declares an asset-usage search controller with one parameterless search call.
 */
namespace GalraRex.Controle.Interfaces.Controladores.BemImobilizado
{
    public interface IControladorPesquisaUtilizacaoBem
    {
        void Pesquisar();
    }
}
