/*
 * Saves an ILogSenha with a bool result, or logs free history text under a nomeconceito.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Autenticacao;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorLogSenha
    {
        bool Salve(ILogSenha log);
        void GravarLog(string historico, string nomeconceito);
    }
}
