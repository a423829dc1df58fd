/*
 * Declares four parameterless commands that return nothing, so implementations can show results
 * only through their own state or screen.
 */
namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao
{
    public interface IControladorCentralNfse
    {
        void Reenviar();
        void Eliminar();
        void ApresenteListaDeItens();
        void DesabiliteCamposDeFiltroPorOpcaoMarcada();
    }
}
