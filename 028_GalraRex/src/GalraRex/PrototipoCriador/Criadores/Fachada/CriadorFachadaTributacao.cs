/*
 * Returns an IFachadaTributacao, imported from the Tributacao sub-namespace, via the inherited
 * Crie<T> with no arguments.
 */
using GalraRex.PrototipoCriador.Interfaces.Fachada.Tributacao;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.PrototipoCriador.Criadores.Fachada
{
    public class CriadorFachadaTributacao:CriadorAbstrato
    {
        public static IFachadaTributacao CrieFachadaTributacao()
        {
            return Crie<IFachadaTributacao>();
        }
    }
}
