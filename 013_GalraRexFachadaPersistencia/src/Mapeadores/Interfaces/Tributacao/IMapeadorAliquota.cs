/*
 * Declares a single lookup that returns one IAliquota record by its long code.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao
{
    public interface IMapeadorAliquota
    {
        IAliquota ObtenhaAliquota(long codigo);
    }
}
