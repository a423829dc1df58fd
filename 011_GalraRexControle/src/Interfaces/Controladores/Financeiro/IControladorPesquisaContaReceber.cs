/*
 * Declares a conta receber search controller with one parameterless call.
 */
namespace GalraRex.Controle.Interfaces.Controladores.Financeiro 
{
    public interface IControladorPesquisaContaReceber 
    {
        void PesquisarContaReceber();
    }
}
