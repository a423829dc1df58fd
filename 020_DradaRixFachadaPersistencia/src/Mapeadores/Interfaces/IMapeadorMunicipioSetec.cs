/*
 * Declares a query with no parameters that returns the IMunicipioSetec list.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace DradaRix.FachadaPersistencia.Mapeadores.Interfaces
{
    public interface IMapeadorMunicipioSetec
    {
        IList<IMunicipioSetec> ObtenhaMunicipiosSetec();
    }
}
