/*
 * Declares a save that takes an initial and a final string value and returns bool, a help command,
 * and montar, which builds a string from an initial value.
 */
namespace GalraRex.Controle.Interfaces.Controladores.Movimentacao
{
    public interface IControladorLancamentoAutomatico
    {
        bool Salvar(string valorInicial, string valorFinal);

        void AjudaUsuario();

        string montar(string valorInicial);
    }
}
