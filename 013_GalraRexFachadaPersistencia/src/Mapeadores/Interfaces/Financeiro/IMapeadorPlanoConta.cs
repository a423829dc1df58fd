/*
 * Contract to look up one IPlanoConta by its account string.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Financeiro
{
    public interface IMapeadorPlanoConta
    {
        IPlanoConta ObtenhaPlanoConta(string conta);
    }
}
