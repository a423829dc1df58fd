/*
 * Returns an ITransportadora from the inherited Crie<T>; CriadorFrete uses it to fill a freight's
 * Transportadora.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorTransportadora:CriadorAbstrato
    {
        public static ITransportadora Crie()
        {
            return Crie<ITransportadora>();
        }
    }
}
