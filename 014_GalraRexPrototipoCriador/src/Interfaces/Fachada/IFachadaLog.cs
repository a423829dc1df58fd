/*
 * Defines a facade that saves a password log entry and returns a bool for success.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Autenticacao;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada
{
    public interface IFachadaLog
    {
        bool SalvarLogSenha(ILogSenha log);
    }
}
