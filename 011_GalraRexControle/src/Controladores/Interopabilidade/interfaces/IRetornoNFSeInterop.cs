/*
 * Carries an outcome as an int codigoRegistro, a Mensagem text and a bool Status.
 */
namespace GalraRex.Controle.Controladores.Interopabilidade.interfaces
{
    public interface IRetornoNFSeInterop
    {
        int codigoRegistro { get; set; }

        string Mensagem { get; set; }

        bool Status { get; set; }
    }
}
