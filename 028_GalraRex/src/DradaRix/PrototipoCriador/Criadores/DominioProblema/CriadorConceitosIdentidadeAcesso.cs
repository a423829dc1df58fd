/*
 * Provides one static factory that returns an IAutenticacao by passing that interface type to the
 * inherited generic Crie<T>.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorConceitosIdentidadeAcesso : CriadorAbstrato
    {
        public static IAutenticacao CrieAutenticacao()
        {
            return Crie<IAutenticacao>();
        }
    }
}
