/*
 * Contract with a single parameterless read that returns IParametroLegado.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorParametrosLegado
    {
        IParametroLegado ObtemDados();
    }
}
