/*
 * Email controller contract that sends an IEmail using the given IConfigEmail settings and returns
 * a string result.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema.Configuracoes;

namespace DradaRix.Controle.Interfaces.Controladores
{
    public interface IControladorEmail
    {
        string EnviarEmail(IEmail email, IConfigEmail configuracaoEmail);
    }
}
