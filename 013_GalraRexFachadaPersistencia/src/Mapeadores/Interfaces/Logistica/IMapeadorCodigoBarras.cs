/*
 * Contract that takes an ICodigoBarras as the search key and returns either a list of matches or a
 * single one for balance use.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica
{
    public interface IMapeadorCodigoBarras
    {
        IList<ICodigoBarras> RetornaListaCodigoBarras(ICodigoBarras codigoBarras);

        ICodigoBarras RetornaCodigoBarrasBalanco(ICodigoBarras codigoBarras);
    }
}
