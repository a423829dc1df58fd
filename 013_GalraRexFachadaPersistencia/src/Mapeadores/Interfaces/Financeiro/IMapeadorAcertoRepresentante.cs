/*
 * Contract with one operation that saves an IAcertoRepresentante and reports the outcome as a
 * bool.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Financeiro;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro
{
    public interface IMapeadorAcertoRepresentante
    {
        bool Salvar(IAcertoRepresentante acerto);
    }
}
