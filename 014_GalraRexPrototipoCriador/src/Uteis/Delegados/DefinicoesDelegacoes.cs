/*
 * Declares two delegate signatures: a subject-and-message sender and a parameterless trigger.
 */
namespace GalraRex.PrototipoCriador.Uteis.Delegados
{
    public class DefinicoesDelegacoes
    {
        public delegate void MetodoEnvio(string assunto, string mensagem);
        public delegate void ExecutaEnvioEmail();
    }
}
