/*
 * Holds the outcome of a service invoice operation: a record code, a message and a success flag.
 */
namespace GalraRex.Controle.Controladores.Interopabilidade
{
    public class RetornoNFSeInterop : interfaces.IRetornoNFSeInterop
    {
        public int codigoRegistro { get; set; }
        public string Mensagem { get; set; }
        public bool Status { get; set; }
    }
}
