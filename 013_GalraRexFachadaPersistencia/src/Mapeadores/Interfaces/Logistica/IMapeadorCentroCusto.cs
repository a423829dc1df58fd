/*
 * Contract listing ICentroCusto entries filtered by the Iniciais string.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica
{
    public interface IMapeadorCentroCusto
    {
        IList<ICentroCusto> ObtenhaTodos(string Iniciais);
    }
}
