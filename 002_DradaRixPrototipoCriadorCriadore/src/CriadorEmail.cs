/*
 * Gives callers a static way to obtain an IEmail, handing creation to the inherited generic Crie
 * method.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.PrototipoCriador.Criadores.DominioProblema
{
    public class CriadorEmail : CriadorAbstrato
    {
        public static IEmail CrieEmail()
        {
            return Crie<IEmail>();
        }
    }
}
