/*
 * Tax maintenance view contract that exposes start date, end date and a text box as strings, with
 * one call to switch the screen by a flag and one to change panel visibility.
 */
namespace GalraRex.Controle.Interfaces.CIH.ManutencaoImpostos
{
    public interface IManutencaoImpostos
    {
        string DataInicio { get; set; }
        string DataFim { get; set; }
        string CaixaDeTexto { get; set; }
        void ManipulaTela(bool valor);
        void VisibilidadePainel();

    }
}
