/*
 * Declares a single read that returns the ICadastroTributacao record identified by a long code.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao
{
    public interface IMapeadorCadastroTributacao
    {
        ICadastroTributacao ObtenhaCadastroTributacao(long codigo);
    }
}
