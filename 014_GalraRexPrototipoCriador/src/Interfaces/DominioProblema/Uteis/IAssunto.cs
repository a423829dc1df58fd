/*
 * Forms the subject side of an observer pattern: it subscribes, unsubscribes and notifies
 * observers.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Uteis
{
    public interface IAssunto
    {
        void Inscrever(IObservador observador);
        void CancelarInscricao(IObservador observador);
        void Notificar();
    }
}
