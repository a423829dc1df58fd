/*
 * Forms the observer side of IAssunto, with one update method that takes no parameters.
 */
namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.Uteis
{
    public interface IObservador
    {
        void Atualizar();
    }
}
