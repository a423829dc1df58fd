/*
 * Declares one parameterless search command that returns nothing, so its outcome shows only
 * through side effects.
 */
namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao
{
    public interface IControladorPesquisaNotaFiscal
    {
        void PesquisaNotaFiscal();
    }
}
